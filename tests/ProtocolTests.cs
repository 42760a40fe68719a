/*
 * Checks how DataConvert packs protocol structs. It covers fixed-length arrays padded to full size
 * and counted arrays sized by the field before them. It also covers SizeConst arrays that keep
 * their size whatever the count says, records laid end to end, and zero-terminated strings.
 */
using System;
using System.Text;
using CTSCMD;
using GAMECMD;
using Xunit;

public class ProtocolTests
{
	[Fact]
	public void FixedLengthNamesRoundTripAtTheirOffsets()
	{
		CombatLog log = new CombatLog();
		log.nRand1 = 7;
		log.bAttackerFirst2 = 1;
		log.AttackerName9 = Encoding.UTF8.GetBytes("Ann");
		log.fDefenderAccurate34 = 0.5f;
		log.nLootNum37 = 3;

		byte[] buff = DataConvert.StructToByte(log);
		Assert.Equal(297, buff.Length);
		Assert.Equal(U3dCmn.GetSizeofSimpleStructure<CombatLog>(), buff.Length);
		// The name's first byte sits at offset 29. The 3-byte name comes back at its full 32
		// bytes, padded with zeros.
		Assert.Equal((byte)'A', buff[29]);

		CombatLog back = DataConvert.ByteToStruct<CombatLog>(buff);
		Assert.Equal(32, back.AttackerName9.Length);
		Assert.Equal("Ann", DataConvert.BytesToStr(back.AttackerName9));
		Assert.Equal(0.5f, back.fDefenderAccurate34);
		Assert.Equal(3u, back.nLootNum37);
		Assert.Equal(buff, DataConvert.StructToByte(back));
	}

	[Fact]
	public void CountedArrayTakesItsLengthFromTheFieldBefore()
	{
		GuildCard card = new GuildCard();
		card.nGuildID1 = 9;
		card.nIntroLength13 = 5;
		card.Initro14 = Encoding.UTF8.GetBytes("hello");

		byte[] buff = DataConvert.StructToByte(card);
		// Only nIntroLength13 bytes of Initro14 are written after the fixed part. Reading from a
		// buffer 8 bytes longer still takes just those 5.
		Assert.Equal(U3dCmn.GetSizeofSimpleStructure<GuildCard>() + 5, buff.Length);

		byte[] longer = new byte[buff.Length + 8];
		buff.CopyTo(longer, 0);
		GuildCard back = DataConvert.ByteToStruct<GuildCard>(longer);
		Assert.Equal("hello", DataConvert.BytesToStr(back.Initro14));
		Assert.Equal(9ul, back.nGuildID1);
		Assert.Equal(buff, DataConvert.StructToByte(back));
	}

	[Fact]
	public void MarshalAsArrayIsAlwaysItsSizeConst()
	{
		CTS_GAMECMD_INSTANCE_CONFIG_HERO_T cmd = new CTS_GAMECMD_INSTANCE_CONFIG_HERO_T();
		cmd.nNum4 = 2;
		cmd.nHeroID5 = new ulong[] { 11, 12 };

		byte[] buff = DataConvert.StructToByte(cmd);
		// 17 bytes come before the array. The array always takes 5 × 8 = 40 bytes even though
		// nNum4 is 2, and reading back fills the unused entries with zeros.
		Assert.Equal(1 + 4 + 8 + 4 + 5 * 8, buff.Length);
		CTS_GAMECMD_INSTANCE_CONFIG_HERO_T back = DataConvert.ByteToStruct<CTS_GAMECMD_INSTANCE_CONFIG_HERO_T>(buff);
		Assert.Equal(new ulong[] { 11, 12, 0, 0, 0 }, back.nHeroID5);
	}

	[Fact]
	public void RecordsFollowTheirHeader()
	{
		CombatLogArmyUnit[] units = new CombatLogArmyUnit[2];
		units[1].nExcelID3 = 4;
		byte[] buff = DataConvert.StructArrayToByte(units);
		Assert.Equal(2 * U3dCmn.GetSizeofSimpleStructure<CombatLogArmyUnit>(), buff.Length);
		Assert.Equal(4u, DataConvert.ByteToStructArray<CombatLogArmyUnit>(buff, 2)[1].nExcelID3);
	}

	[Fact]
	public void BytesToStrStopsAtTheFirstZero()
	{
		// Bytes 97 and 98 give "ab". The 99 after the zero is never read.
		Assert.Equal("ab", DataConvert.BytesToStr(new byte[] { 97, 98, 0, 99 }));
	}
}
