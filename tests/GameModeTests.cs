/*
 * Checks two game-mode units directly, outside the reply loop: the cells Chief attacks for a given
 * reach, and PlayerMode copying a parsed character-attribute reply into its playerAttribute.
 */
using System.Collections.Generic;
using System.Text;
using GAMECMD;
using GamePlayMode;
using TinyWar;
using Xunit;

public class GameModeTests
{
	[Fact]
	public void ChiefAttacksFourCellsPerStep()
	{
		Chief chief = new Chief();
		// Reach 2 gives two steps of four cells each. At distance d the cells are (x+d,y),
		// (x−d,y), (x+d,y+1) and (x−d,y−1), so from (5,5) the second step adds (7,5), (3,5), (7,6)
		// and (3,4). Assert.Equal also checks this order.
		chief.SetPosition(new Position(5, 5), 2);
		List<Position> expected = new List<Position> {
			new Position(6, 5), new Position(4, 5), new Position(6, 6), new Position(4, 4),
			new Position(7, 5), new Position(3, 5), new Position(7, 6), new Position(3, 4) };
		Assert.Equal(expected, chief.AttackGrid);
	}

	[Fact]
	public void PlayerModeCopiesTheCharAttributeReply()
	{
		STC_GAMECMD_GET_CHAR_ATB_T atb = new STC_GAMECMD_GET_CHAR_ATB_T();
		atb.nAccountID2 = 42;
		atb.szName4 = Encoding.UTF8.GetBytes("Lord");
		atb.nDiamond11 = 300;
		atb.nLevel13 = 7;
		atb.nGuildID25 = 5;
		atb.bGuideQuestFinished32 = 1;
		// The byte round trip gives the struct the shape of a parsed reply, as ProtocolTests shows
		// for fixed-length names.
		atb = DataConvert.ByteToStruct<STC_GAMECMD_GET_CHAR_ATB_T>(DataConvert.StructToByte(atb));

		PlayerMode mode = new PlayerMode();
		mode.Call(atb);
		Assert.Equal(42ul, mode.playerAttribute.nAccountID);
		Assert.Equal("Lord", DataConvert.BytesToStr(mode.playerAttribute.szName));
		Assert.Equal(300u, mode.playerAttribute.nDiamond);
		Assert.Equal(7u, mode.playerAttribute.nLevel);
		Assert.Equal(5ul, mode.playerAttribute.nGuildID);
		Assert.Equal(1, mode.playerAttribute.bGuideQuestFinished);
	}
}
