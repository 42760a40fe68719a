/*
 * Drives SkillManager and the hero window's skill rows through whole game runs. Each test hands
 * TestGame.Start the reply lines the server would send and waits with RunUntil until the client
 * has applied them. It then clicks window members by scene path and checks managers and labels.
 * Start always puts the skill list and item replies before any line a test adds. It fixes
 * character level 6 and 300 diamonds after loading, so the tests can work from those numbers.
 */
using GAMECMD;
using UnityEngine;
using Xunit;

// Skills: SkillManager and the hero window's skill rows, run as the start runs them
// against the server stand-in. Skill table: skill 1 (Sword) Lv.2 needs char level 5 and 2 of item
// 2001; skill 2 (Shield) Lv.1 needs 1 of item 2001.
public class SkillTests
{
	/// <summary>
	/// Scene path of the hero window; Row and the tests append child paths such as
	/// /skill_grid/item00 to it.
	/// </summary>
	const string WIN = "CharInfo/CharInfoWin";

	// The game starts knowing skills (excel id, level pairs) and owning item 2001 x items
	static void Start(uint[] skills, uint items, params string[] more)
	{
		STC_GAMECMD_GET_SKILL_T head = new STC_GAMECMD_GET_SKILL_T();
		// The skill array is flat excel id, level pairs, so {1, 2, 100, 1} gives two units, (1,
		// Lv.2) and (100, Lv.1); an odd trailing value is dropped by the integer division.
		head.nNum2 = (uint)skills.Length / 2;
		SkillUnit[] units = new SkillUnit[head.nNum2];
		for (int i = 0; i < units.Length; i++)
		{
			units[i].nExcelID1 = skills[2 * i];
			units[i].nLevel2 = skills[2 * i + 1];
		}
		STC_GAMECMD_GET_ITEM_T item_head = new STC_GAMECMD_GET_ITEM_T();
		item_head.nNum2 = 1;
		// The item reply always carries exactly one entry, item 2001, even when items is 0.
		ItemUnit item = new ItemUnit { nExcelID1 = 2001, nNum2 = items };
		// The two fixed reply lines come first, then the test's extra lines in the order given.
		string[] lines = new string[more.Length + 2];
		lines[0] = TestGame.Reply(GAME_MSG.GAMECMD_GET_SKILL, GAME_MSG.GAMECMD_GET_SKILL, head, DataConvert.StructArrayToByte(units));
		lines[1] = TestGame.Reply(GAME_MSG.GAMECMD_GET_ITEM, GAME_MSG.GAMECMD_GET_ITEM, item_head, item);
		more.CopyTo(lines, 2);
		TestGame.Start(lines);
		// Waiting on both counts makes sure the skill and item replies were both applied before
		// the player's level and diamonds are overwritten below.
		Assert.True(TestGame.RunUntil(() => SkillManager.instance.MySkillMap.Count == units.Length && ItemsManager.instance.GetItem(2001).nNum2 == items));
		// Level 6 meets the level-5 requirement of Sword Lv.2, and tests lower it to see the
		// button grey out; 300 diamonds is the figure that upgrade and reset costs are checked
		// against.
		CommonData.player_online_info.Level = 6;
		CommonData.player_online_info.Diamond = 300;
	}

	static string Upgraded(uint excel_id, uint level, byte diamond, uint diamonds, uint item_num)
	{
		// nNum6 is 1 only when an item entry follows; with item_num 0 the reply carries no item
		// bytes.
		STC_GAMECMD_UPGRADE_SKILL_T rst = new STC_GAMECMD_UPGRADE_SKILL_T { nExcelID2 = excel_id, nLevel3 = level, bUseDiamond4 = diamond, nDiamond5 = diamonds, nNum6 = item_num > 0 ? 1u : 0 };
		byte[] items = item_num > 0 ? TestGame.Bytes(new ItemUnit { nExcelID1 = 2001, nNum2 = item_num }) : new byte[0];
		return TestGame.Reply(GAME_MSG.GAMECMD_UPGRADE_SKILL, GAME_MSG.GAMECMD_UPGRADE_SKILL, rst, items);
	}

	static string Reset(int rst, uint diamonds, uint refund)
	{
		// Always one entry of item 2001; the tests expect nDiamond2 to be taken from the diamonds
		// and refund to be added to the item stock.
		STC_GAMECMD_RESET_SKILL_T head = new STC_GAMECMD_RESET_SKILL_T { nRst1 = rst, nDiamond2 = diamonds, nNum3 = 1 };
		return TestGame.Reply(GAME_MSG.GAMECMD_RESET_SKILL, GAME_MSG.GAMECMD_RESET_SKILL, head, new ItemUnit { nExcelID1 = 2001, nNum2 = refund });
	}

	// the hero window opened from the city's HUD, or refreshed when it is open
	static CharSkillItem Row(int i)
	{
		// The first call opens the window through the HUD; once it exists, InitialData rebuilds
		// the rows instead.
		TestGame.Run(Engine.FindPath(WIN) == null ? "click BuildingManager OpenCharInfoWin" : "click " + WIN + " InitialData");
		// One frame lets the rebuilt rows fill their labels before they are read.
		TestGame.Run("frames 1");
		// The child name is item0 followed by i, so only indices 0 to 9 resolve.
		return Engine.FindPath(WIN + "/skill_grid/item0" + i).GetComponent<CharSkillItem>();
	}

	[Fact]
	public void TheSkillListLoadsAtStart()
	{
		Start(new uint[] { 1, 2, 100, 1 }, 0);
		Assert.Equal(2u, SkillManager.instance.GetSkillInfo(1).nLevel2);
		Assert.Equal(1u, SkillManager.instance.GetSkillInfo(100).nLevel2);
		// An unknown id yields an empty record with excel id 0 rather than failing.
		Assert.Equal(0u, SkillManager.instance.GetSkillInfo(7).nExcelID1);
	}

	[Fact]
	public void TheHudOpensTheHeroWindowWithARowPerSkillAndEachRowItsInfoWindow()
	{
		// Only Sword is known, and the single item 2001 owned covers Shield's Lv.1 need of 1.
		Start(new uint[] { 1, 2 }, 1);
		CharSkillItem sword = Row(0);
		Assert.Equal("Sword", sword.tech_name.text);
		Assert.Equal("skill1", sword.tech_icon.spriteName);
		Assert.Equal("Lv.2", sword.tech_level_label.text);
		Assert.Equal("Attack +10%", sword.effect_label.text);
		CharSkillItem shield = Row(1);
		// Shield is not in the known list but still gets a row at Lv.0, so the grid holds one row
		// per table skill, two here.
		Assert.Equal("Lv.0", shield.tech_level_label.text);
		Assert.Equal("Defence +0%", shield.effect_label.text);
		Assert.Equal("add", shield.add_btn.spriteName);
		Assert.Equal(2, Engine.FindPath(WIN + "/skill_grid").transform.childCount);

		TestGame.Run("click " + WIN + "/skill_grid/item00 OpenInfoWin");
		CharSkillInfoWin info = Engine.FindPath("CharInfo/CharSkillInfoWin").GetComponent<CharSkillInfoWin>();
		Assert.Equal("Sword Lv.2", info.name_label.text);
		Assert.Equal("Attack +10%", info.desc_label.text);
	}

	[Fact]
	public void ARowShowsLevelEffectAndAnAddButtonGreyedWhenLevelOrItemsFallShort()
	{
		// Sword at Lv.1 makes Lv.2 the next level, which needs 2 of item 2001 and character level
		// 5.
		Start(new uint[] { 1, 1 }, 1);
		CharSkillItem row = Row(0);
		Assert.Equal("Lv.1", row.tech_level_label.text);
		Assert.Equal("Attack +5%", row.effect_label.text);
		Assert.Equal("add_black", row.add_btn.spriteName);		// 1 of the 2 items
		Assert.False(row.add_btn.collider.enabled);

		// A second item meets the need; Row(0) now refreshes through InitialData because the
		// window is already open.
		ItemsManager.instance.AddItem(2001, 1);
		row = Row(0);
		Assert.Equal("add", row.add_btn.spriteName);
		Assert.True(row.add_btn.collider.enabled);

		// Level 4 is below the required 5, so the button greys again even with both items owned.
		CommonData.player_online_info.Level = 4;
		Assert.Equal("add_black", Row(0).add_btn.spriteName);
	}

	[Fact]
	public void AddingAPointSendsTheUpgradeAndItsReplyRaisesTheLevelAndUsesTheItems()
	{
		// The upgrade reply names Sword Lv.2, no diamonds and 2 items, and the test expects the
		// stock to fall from 2 to 0.
		Start(new uint[] { 1, 1 }, 2, Upgraded(1, 2, 0, 0, 2));
		Row(0);
		TestGame.Run("click " + WIN + "/skill_grid/item00 AddTechPoint");
		CTS_GAMECMD_UPGRADE_SKILL_T sent = TestGame.Sent<CTS_GAMECMD_UPGRADE_SKILL_T>(GAME_MSG.GAMECMD_UPGRADE_SKILL);
		Assert.Equal(1u, sent.nExcelID3);
		Assert.Equal(0, sent.bUseDiamond4);
		Assert.True(TestGame.RunUntil(() => SkillManager.instance.GetSkillInfo(1).nLevel2 == 2));
		Assert.Equal(0u, ItemsManager.instance.GetItem(2001).nNum2);
		// The upgrade's loading flag must be cleared once the reply is handled.
		Assert.False(LoadingManager.instance.IsLoading((int)GAME_MSG.GAMECMD_UPGRADE_SKILL));
		// The reply also leads to an upload-shadow request; one more frame then lets the open
		// window show Lv.2 without a manual refresh.
		Assert.True(TestGame.RunUntil(() => TestGame.Requests(GAME_MSG.GAMECMD_UPLOAD_SHADOW).Count > 0));
		TestGame.Run("frames 1");
		Assert.Equal("Lv.2", Engine.FindPath(WIN + "/skill_grid/item00").GetComponent<CharSkillItem>().tech_level_label.text);
	}

	[Fact]
	public void TheComSkillGoesThroughUseItemWinAndCanBePaidWithDiamonds()
	{
		// Skill 100 is upgraded through OpenAddComWin, not through a hero-window row. No item 2001
		// is owned, and the reply charges 50 diamonds: 300 - 50 = 250.
		Start(new uint[] { 100, 1 }, 0, Upgraded(100, 2, 1, 50, 0));
		SkillManager.instance.OpenAddComWin();
		Assert.Contains("0/2", TestGame.Run("show Items/UseItemWin"));
		// Buying and using in one step sets the diamond flag to 1 in the request.
		TestGame.Run("click Items/UseItemWin/buy_use_btn");
		Assert.Equal(1, TestGame.Sent<CTS_GAMECMD_UPGRADE_SKILL_T>(GAME_MSG.GAMECMD_UPGRADE_SKILL).bUseDiamond4);
		Assert.True(TestGame.RunUntil(() => SkillManager.instance.GetSkillInfo(100).nLevel2 == 2));
		Assert.Equal(250u, CommonData.player_online_info.Diamond);
		// A successful reply closes UseItemWin and shows the prompt.
		Assert.Null(Engine.FindPath("Items/UseItemWin"));
		Assert.Contains("Title raised!", TestGame.Run("show PromptWin"));
	}

	[Fact]
	public void ResettingRefundsItemsTakesDiamondsAndKeepsTheComSkill()
	{
		// Sword Lv.3 and skill 100 Lv.2 are known; the reset reply takes 100 diamonds (300 - 100 =
		// 200) and refunds 6 of item 2001 onto 0.
		Start(new uint[] { 1, 3, 100, 2 }, 0, Reset(0, 100, 6));
		Row(0);
		TestGame.Run("click " + WIN + " ResetTech");
		// Only skill 100 survives the reset, so the map shrinks from 2 entries to 1.
		Assert.True(TestGame.RunUntil(() => SkillManager.instance.MySkillMap.Count == 1));
		Assert.Equal(2u, SkillManager.instance.GetSkillInfo(100).nLevel2);
		Assert.Equal(6u, ItemsManager.instance.GetItem(2001).nNum2);
		Assert.Equal(200u, CommonData.player_online_info.Diamond);
		TestGame.Run("frames 1");
		// Sword's row falls back to Lv.0 once the window redraws.
		Assert.Equal("Lv.0", Engine.FindPath(WIN + "/skill_grid/item00").GetComponent<CharSkillItem>().tech_level_label.text);
	}

	[Fact]
	public void AResetShortOfDiamondsOnlyOpensTheRechargePrompt()
	{
		// The reply still carries a refund of 6, but DIAMOND_NOT_ENOUGH must leave the level, the
		// items and the diamonds untouched.
		Start(new uint[] { 1, 3 }, 0, Reset((int)STC_GAMECMD_RESET_SKILL_T.enum_rst.DIAMOND_NOT_ENOUGH, 0, 6));
		SkillManager.instance.ResetTech();
		Assert.True(TestGame.RunUntil(() => Engine.FindPath("RechargePromptWin") != null));
		Assert.Equal(3u, SkillManager.instance.GetSkillInfo(1).nLevel2);
		Assert.Equal(0u, ItemsManager.instance.GetItem(2001).nNum2);
		Assert.Equal(300u, CommonData.player_online_info.Diamond);
	}

	[Fact]
	public void AnUpgradeShortOfItemsWarnsAndChangesNothing()
	{
		// The failing reply names Lv.2 for skill 1 and has no item bytes; the level must stay at
		// 1.
		STC_GAMECMD_UPGRADE_SKILL_T rst = new STC_GAMECMD_UPGRADE_SKILL_T { nRst1 = (int)STC_GAMECMD_UPGRADE_SKILL_T.enum_rst.RST_LACK_ITEM, nExcelID2 = 1, nLevel3 = 2 };
		Start(new uint[] { 1, 1 }, 1, TestGame.Reply(GAME_MSG.GAMECMD_UPGRADE_SKILL, GAME_MSG.GAMECMD_UPGRADE_SKILL, rst));
		SkillManager.instance.UpgradeSkill(1, 0);
		Assert.True(TestGame.RunUntil(() => Engine.FindPath("WarnWin") != null));
		Assert.Contains("Not enough items.", TestGame.Run("show WarnWin"));
		Assert.Equal(1u, SkillManager.instance.GetSkillInfo(1).nLevel2);
	}
}
