/*
 * Start queues the character, building and daily quest lists after any extra reply lines, sets the
 * account name and clears the static newbie flag. OpenQuestWin presses the quest button and waits
 * for all three lists to arrive. Tests then click tabs and rows, read the requests sent, and check
 * how replies change QuestManager, the player's stocks and the open windows. The newbie tests call
 * TaskManager and NewbieQuestManager directly.
 */
using System.Collections.Generic;
using GAMECMD;
using UnityEngine;
using Xunit;

// Quests, daily quests and the newbie guide, run as the start runs them against the
// server stand-in.
public class QuestTests
{
	/// <summary>
	/// Takes the quest type, the value its text shows and whether it can be claimed. Char(1, 5, 1)
	/// is the finished "Reach character level 5" quest.
	/// </summary>
	static CharQuest Char(uint type, uint val, byte finished)
	{
		CharQuest q = new CharQuest();
		q.nType1 = type; q.nVal2 = val; q.bFinished4 = finished;
		return q;
	}

	/// <summary>
	/// Takes the type, star count, current progress and accepted flag. The 3-star quest below is
	/// offered an instant finish for 30 diamonds.
	/// </summary>
	static DailyQuest Daily(uint type, uint star, uint cur, byte accepted)
	{
		DailyQuest q = new DailyQuest();
		q.nType1 = type; q.nStar2 = star; q.nCurVal3 = cur; q.bAccepted5 = accepted;
		return q;
	}

	// The three list replies (two character quests, the first finished; one building quest;
	// the daily quests given), then more reply lines
	static void Start(uint used_daily, DailyQuest[] daily, params string[] more)
	{
		STC_GAMECMD_GET_CHAR_QUEST_T chars = new STC_GAMECMD_GET_CHAR_QUEST_T();
		chars.nNum3 = 2;
		STC_GAMECMD_GET_BUILDING_QUEST_T builds = new STC_GAMECMD_GET_BUILDING_QUEST_T();
		builds.nNum3 = 1;
		BuildingQuest build = new BuildingQuest();
		build.nBuildingID1 = 1; build.nVal2 = 2;
		STC_GAMECMD_GET_DAILY_QUEST_T dailies = new STC_GAMECMD_GET_DAILY_QUEST_T();
		// used_daily is the count of dailies accepted today, since accepting one raises
		// DailyUsedNumToday to 1. A count of 5 already reaches the limit that triggers the reset
		// offer.
		dailies.nUsedNum3 = (int)used_daily;
		dailies.nNum5 = daily.Length;
		List<string> lines = new List<string>(more);
		lines.Add(TestGame.Reply(GAME_MSG.GAMECMD_GET_CHAR_QUEST, GAME_MSG.GAMECMD_GET_CHAR_QUEST, chars, DataConvert.StructArrayToByte(new[] { Char(1, 5, 1), Char(2, 3, 0) })));
		lines.Add(TestGame.Reply(GAME_MSG.GAMECMD_GET_BUILDING_QUEST, GAME_MSG.GAMECMD_GET_BUILDING_QUEST, builds, build));
		lines.Add(TestGame.Reply(GAME_MSG.GAMECMD_GET_DAILY_QUEST, GAME_MSG.GAMECMD_GET_DAILY_QUEST, dailies, DataConvert.StructArrayToByte(daily)));
		TestGame.Start(lines.ToArray());
		// Set after the start so the per-account newbie flags are read under abc. finish_newbie is
		// static and would otherwise keep another test's value.
		CommonData.player_online_info.AccountName = "abc";
		NewbieQuestManager.finish_newbie = false;
	}

	// the quest button, then the lists arrive
	static QuestWin OpenQuestWin()
	{
		TestGame.Run("call TaskManager.instance OpenQuestWin");
		QuestManager quests = QuestManager.Instance;
		// All three lists must arrive, so every test using this helper passes at least one daily
		// quest.
		Assert.True(TestGame.RunUntil(() => quests.CharQuestList.Count > 0 && quests.BuildQuestList.Count > 0 && quests.DailyQuestList.Count > 0));
		return Engine.FindPath(QuestWin.PREFAB).GetComponent<QuestWin>();
	}

	static QuestItem Row(UIGrid grid, int i)
	{
		return grid.transform.GetChild(i).GetComponent<QuestItem>();
	}

	const string DAILY = "Quest/QuestWin/daily_grid/";

	[Fact]
	public void QuestListShowsCharBuildingAndDailyQuests()
	{
		Start(0, new[] { Daily(1, 1, 0, 0), Daily(2, 2, 0, 0) });
		QuestWin win = OpenQuestWin();
		Assert.True(win.char_quest_panel.activeSelf);
		Assert.Equal("Reach character level 5", Row(win.char_grid, 0).desc_label.text);
		// Only the finished quest in row 0 offers a claim.
		Assert.True(Row(win.char_grid, 0).claim_btn.gameObject.activeSelf);
		Assert.False(Row(win.char_grid, 1).claim_btn.gameObject.activeSelf);

		TestGame.Run("check Quest/QuestWin/build_tab");
		Assert.False(win.char_quest_panel.activeSelf);
		Assert.Equal("Upgrade the castle to level 2", Row(win.build_grid, 0).desc_label.text);

		TestGame.Run("check Quest/QuestWin/daily_tab");
		Assert.Contains("Trade at the market 3 times", TestGame.Run("show " + DAILY + "quest_item1"));
		// Row 1 is the type 2 daily, not yet accepted, so its accept button is shown.
		Assert.True(Row(win.daily_grid, 1).accept_btn.gameObject.activeSelf);
	}

	[Fact]
	public void DetailShowsTextAndRewardGridAndClaimSendsTheClaim()
	{
		STC_GAMECMD_GET_CHAR_ATB_T atb = new STC_GAMECMD_GET_CHAR_ATB_T();
		// Guide step 1 keeps the guide window away. The same attribute and item replies answer
		// both the startup requests and the ones made after the claim.
		atb.nDiamond11 = 120; atb.nExp14 = 500; atb.nGuideStep23 = 1;
		STC_GAMECMD_GET_ITEM_T items = new STC_GAMECMD_GET_ITEM_T();
		items.nNum2 = 1;
		ItemUnit item = new ItemUnit();
		item.nExcelID1 = 101; item.nNum2 = 2;
		Start(0, new[] { Daily(1, 1, 0, 0) }, TestGame.Reply(GAME_MSG.GAMECMD_FINISH_CHAR_QUEST, GAME_MSG.GAMECMD_FINISH_CHAR_QUEST, new STC_GAMECMD_FINISH_CHAR_QUEST_T()),
			TestGame.Reply(GAME_MSG.GAMECMD_GET_CHAR_ATB, GAME_MSG.GAMECMD_GET_CHAR_ATB, atb),
			TestGame.Reply(GAME_MSG.GAMECMD_GET_ITEM, GAME_MSG.GAMECMD_GET_ITEM, items, item));
		QuestWin win = OpenQuestWin();
		// The startup values must land before they are lowered, or a late reply would overwrite
		// the lowered stocks.
		Assert.True(TestGame.RunUntil(() => CommonData.player_online_info.Diamond == 120 && ItemsManager.instance.GetItem(101).nNum2 == 2));
		// the stocks before the claim's reward
		CommonData.player_online_info.Diamond = 20;
		CommonData.player_online_info.Exp = 0;
		ItemsManager.instance.SubItem(101, 2);
		TestGame.Run("click Quest/QuestWin/char_grid/quest_item0 OpenQuestDetailPanel");
		QuestDetailPanel detail = win.detail_panel.GetComponent<QuestDetailPanel>();
		Assert.False(win.char_quest_panel.activeSelf);
		Assert.Equal("Reach character level 5", detail.quest_title_label.text);
		// exp, food, wood, diamond, 2 of item 101, 50 soldiers, 1 equipment: 7 cells, 5 a row
		Transform grid = detail.reward_obj.transform;
		Assert.Equal(7, grid.childCount);
		Assert.Equal("icon_exp", grid.GetChild(0).GetComponentInChildren<UISprite>().spriteName);
		Assert.Equal("+500", U3dCmn.GetChildObjByName(grid.GetChild(1).gameObject, "Num").GetComponent<UILabel>().text);
		Assert.Equal("item_speedup5", grid.GetChild(4).GetComponentInChildren<UISprite>().spriteName);
		Assert.Equal("soldier1_1", grid.GetChild(5).GetComponentInChildren<UISprite>().spriteName);
		// With five cells to a row, cell 5 (the sixth) starts the second row, 40 units below the
		// first.
		Assert.Equal(new Vector3(0, -40, 0), grid.GetChild(5).localPosition);
		Assert.Equal("equip_sword1", grid.GetChild(6).GetComponentInChildren<UISprite>().spriteName);

		TestGame.Run("click Quest/QuestWin/detail_panel ClaimQuest");
		// The claim sends the type of the opened quest, 1, and returns the window to the character
		// list.
		Assert.Equal(1u, TestGame.Sent<CTS_GAMECMD_FINISH_CHAR_QUEST_T>(GAME_MSG.GAMECMD_FINISH_CHAR_QUEST).nType3);
		Assert.True(win.char_quest_panel.activeSelf);
		// the claimed quest's chain goes on: the list is asked for again
		Assert.True(TestGame.RunUntil(() => TestGame.Requests(GAME_MSG.GAMECMD_GET_CHAR_QUEST).Count == 2));
		// the reply carries no amounts: the new stocks are asked again
		Assert.True(TestGame.RunUntil(() => CommonData.player_online_info.Diamond == 120 && ItemsManager.instance.GetItem(101).nNum2 == 2));
		Assert.Equal(500u, CommonData.player_online_info.Exp);
		Assert.Equal(2, TestGame.Requests(GAME_MSG.GAMECMD_GET_CHAR_ATB).Count);
		Assert.Equal(2, TestGame.Requests(GAME_MSG.GAMECMD_GET_ITEM).Count);
	}

	[Fact]
	public void BuildingQuestClaimCarriesTheBuildingAndAFailureWarns()
	{
		STC_GAMECMD_FINISH_BUILDING_QUEST_T rst = new STC_GAMECMD_FINISH_BUILDING_QUEST_T();
		rst.nRst1 = -1;
		Start(0, new[] { Daily(1, 1, 0, 0) }, TestGame.Reply(GAME_MSG.GAMECMD_FINISH_BUILDING_QUEST, GAME_MSG.GAMECMD_FINISH_BUILDING_QUEST, rst));
		OpenQuestWin();
		TestGame.Run("check Quest/QuestWin/build_tab");
		TestGame.Run("click Quest/QuestWin/build_grid/quest_item0 ClaimReward");
		// The building quest's claim carries the building ID, which is 1 from the BuildingQuest
		// record.
		Assert.Equal(1u, TestGame.Sent<CTS_GAMECMD_FINISH_BUILDING_QUEST_T>(GAME_MSG.GAMECMD_FINISH_BUILDING_QUEST).nBuildingID3);
		Assert.True(TestGame.RunUntil(() => Engine.FindPath("WarnWin") != null));
		Assert.Contains("The quest request failed (-1).", TestGame.Run("show WarnWin"));
		// A failed claim refreshes nothing: the attributes were asked for only once, at the start.
		Assert.Single(TestGame.Requests(GAME_MSG.GAMECMD_GET_CHAR_ATB));
	}

	[Fact]
	public void AcceptingADailyQuestHidesTheOtherAccepts()
	{
		STC_GAMECMD_ACCEPT_DAILY_QUEST_T rst = new STC_GAMECMD_ACCEPT_DAILY_QUEST_T();
		// The reply names type 2, matching the row clicked.
		rst.nType2 = 2;
		Start(0, new[] { Daily(1, 1, 0, 0), Daily(2, 2, 0, 0) }, TestGame.Reply(GAME_MSG.GAMECMD_ACCEPT_DAILY_QUEST, GAME_MSG.GAMECMD_ACCEPT_DAILY_QUEST, rst));
		QuestWin win = OpenQuestWin();
		TestGame.Run("check Quest/QuestWin/daily_tab");
		TestGame.Run("click " + DAILY + "quest_item1 AcceptQuest");
		Assert.Equal(2u, TestGame.Sent<CTS_GAMECMD_ACCEPT_DAILY_QUEST_T>(GAME_MSG.GAMECMD_ACCEPT_DAILY_QUEST).nType3);
		Assert.True(TestGame.RunUntil(() => QuestManager.Instance.DailyUsedNumToday == 1));
		TestGame.Run("frames 1");
		// With one daily accepted, the other row's accept button is hidden. The accepted row shows
		// its progress from 0 and an instant-finish button.
		Assert.False(Row(win.daily_grid, 0).accept_btn.gameObject.activeSelf);
		Assert.Equal("0/3", Row(win.daily_grid, 1).progress_label.text);
		Assert.True(Row(win.daily_grid, 1).instant_finish_btn.gameObject.activeSelf);
	}

	[Fact]
	public void AtTheDailyLimitAResetIsOfferedAndNeedsTheDiamonds()
	{
		STC_GAMECMD_RESET_DAILY_QUEST_T rst = new STC_GAMECMD_RESET_DAILY_QUEST_T();
		rst.nPrice2 = 20;
		Start(5, new[] { Daily(1, 1, 0, 0) }, TestGame.Reply(GAME_MSG.GAMECMD_RESET_DAILY_QUEST, GAME_MSG.GAMECMD_RESET_DAILY_QUEST, rst));
		OpenQuestWin();
		TestGame.Run("check Quest/QuestWin/daily_tab");
		CommonData.player_online_info.Diamond = 19;
		TestGame.Run("click " + DAILY + "quest_item0 AcceptQuest");
		// The prompt shows before any request is made. With 19 diamonds, one short of 20, pressing
		// OK opens the recharge prompt.
		Assert.Equal("No daily quests left today. Reset the daily quests for 20 diamonds?", PopConfirmWin.instance.text_label.text);
		TestGame.Run("click PopConfirmWin/ok_btn");
		Assert.True(Engine.FindPath("RechargePromptWin").activeSelf);

		CommonData.player_online_info.Diamond = 100;
		TestGame.Run("click " + DAILY + "quest_item0 AcceptQuest");
		TestGame.Run("click PopConfirmWin/ok_btn");
		TestGame.Sent<CTS_GAMECMD_RESET_DAILY_QUEST_T>(GAME_MSG.GAMECMD_RESET_DAILY_QUEST);
		// The reply's price of 20 comes off the 100 set above, leaving 80. The reset sends no
		// accept and asks for the daily list again.
		Assert.True(TestGame.RunUntil(() => CommonData.player_online_info.Diamond == 80));
		Assert.Empty(TestGame.Requests(GAME_MSG.GAMECMD_ACCEPT_DAILY_QUEST));
		Assert.True(TestGame.RunUntil(() => TestGame.Requests(GAME_MSG.GAMECMD_GET_DAILY_QUEST).Count == 2));
	}

	[Fact]
	public void InstantFinishCostsTheStarsTimesTheBaseAfterAConfirm()
	{
		STC_GAMECMD_DIRECT_FINISH_DAILY_QUEST_T rst = new STC_GAMECMD_DIRECT_FINISH_DAILY_QUEST_T();
		rst.nPrice2 = 30;
		// One daily is already used, and this 3-star quest is accepted at progress 4.
		Start(1, new[] { Daily(1, 3, 4, 1) }, TestGame.Reply(GAME_MSG.GAMECMD_DIRECT_FINISH_DAILY_QUEST, GAME_MSG.GAMECMD_DIRECT_FINISH_DAILY_QUEST, rst));
		QuestWin win = OpenQuestWin();
		TestGame.Run("check Quest/QuestWin/daily_tab");
		CommonData.player_online_info.Diamond = 29;
		TestGame.Run("click " + DAILY + "quest_item0 InstantFinish");
		Assert.Equal("Finish this daily quest now for 30 diamonds?", PopConfirmWin.instance.text_label.text);
		TestGame.Run("click PopConfirmWin/ok_btn");
		Assert.True(Engine.FindPath("RechargePromptWin").activeSelf);
		// 29 diamonds is one below the 30 asked, so OK opens the recharge prompt and sends
		// nothing.
		Assert.Empty(TestGame.Requests(GAME_MSG.GAMECMD_DIRECT_FINISH_DAILY_QUEST));

		CommonData.player_online_info.Diamond = 50;
		TestGame.Run("click " + DAILY + "quest_item0 InstantFinish");
		TestGame.Run("click PopConfirmWin/ok_btn");
		TestGame.Sent<CTS_GAMECMD_DIRECT_FINISH_DAILY_QUEST_T>(GAME_MSG.GAMECMD_DIRECT_FINISH_DAILY_QUEST);
		// 50 minus the reply's 30 leaves 20.
		Assert.True(TestGame.RunUntil(() => CommonData.player_online_info.Diamond == 20));
		TestGame.Run("frames 1");
		Assert.True(Row(win.daily_grid, 0).claim_btn.gameObject.activeSelf);
		// Once finished, the row offers its claim and shows its progress at the target of 20.
		Assert.Equal("20/20", Row(win.daily_grid, 0).progress_label.text);
	}

	[Fact]
	public void NewbieFlagsAreKeptPerAccount()
	{
		Start(0, new DailyQuest[0]);
		TaskManager task = TaskManager.instance;
		Assert.False(task.WhetherFinishNewbieGuide());
		task.FinishNewbieGuide();
		Assert.True(task.WhetherFinishNewbieGuide());
		// Switching the account name reads that account's flags, none of which are set.
		CommonData.player_online_info.AccountName = "xyz";
		Assert.False(task.WhetherFinishNewbieGuide());
		Assert.False(task.WhetherFinishNewbieQuest());
		CommonData.player_online_info.NewbieGuideStep = 3;		// the table's three newbie quests
		Assert.True(task.WhetherFinishNewbieQuest());
	}

	// the guide's entry runs once the attributes arrive at the start, and only then
	[Fact]
	public void ANewCharacterGetsTheGuideDialogAtTheStart()
	{
		STC_GAMECMD_GET_CHAR_ATB_T atb = new STC_GAMECMD_GET_CHAR_ATB_T();
		atb.nAccountID2 = 5;
		// Guide step 0, the struct default, makes this a new character.
		Start(0, new DailyQuest[0], TestGame.Reply(GAME_MSG.GAMECMD_GET_CHAR_ATB, GAME_MSG.GAMECMD_GET_CHAR_ATB, atb));
		Assert.True(TestGame.RunUntil(() => Engine.FindPath("NewbieGuideWin") != null));
		Assert.Contains("Welcome, my lord!", TestGame.Run("show NewbieGuideWin"));
		// While the guide dialog is up, the newbie icon stays hidden.
		Assert.False(TaskManager.instance.newbie_icon.activeSelf);

		Object.Destroy(Engine.FindPath("NewbieGuideWin"));
		CommonData.player_online_info.Level = 9;
		PlayerInfoManager.instance.ReqCharAtb();
		// The reused attribute reply sets the level back to 0. That shows it was handled before
		// the check that no second dialog opened.
		Assert.True(TestGame.RunUntil(() => CommonData.player_online_info.Level == 0));
		Assert.Null(Engine.FindPath("NewbieGuideWin"));
	}

	[Fact]
	public void ACharacterPastTheGuideGetsTheNewbieIconInstead()
	{
		STC_GAMECMD_GET_CHAR_ATB_T atb = new STC_GAMECMD_GET_CHAR_ATB_T();
		atb.nGuideStep23 = 1;
		Start(0, new DailyQuest[0], TestGame.Reply(GAME_MSG.GAMECMD_GET_CHAR_ATB, GAME_MSG.GAMECMD_GET_CHAR_ATB, atb));
		Assert.True(TestGame.RunUntil(() => CommonData.player_online_info.NewbieGuideStep == 1));
		// A nonzero guide step shows the icon and skips the dialog.
		Assert.True(TaskManager.instance.newbie_icon.activeSelf);
		Assert.Null(Engine.FindPath("NewbieGuideWin"));
	}

	[Fact]
	public void FinishingTheNewbieQuestsMovesTheIconAndAsksForTheGuideQuest()
	{
		STC_GAMECMD_GET_NEXT_GUIDE_QUEST_T next = new STC_GAMECMD_GET_NEXT_GUIDE_QUEST_T();
		next.nID1 = 7;
		Start(0, new DailyQuest[0], TestGame.Reply(GAME_MSG.GAMECMD_GET_NEXT_GUIDE_QUEST, GAME_MSG.GAMECMD_GET_NEXT_GUIDE_QUEST, next));
		TaskManager task = TaskManager.instance;
		task.FinishNewbieQuest();
		// The icon moves to x = −1000, and the reply's next guide quest ID, 7, is stored.
		Assert.Equal(-1000f, task.newbie_icon.transform.localPosition.x);
		Assert.True(task.WhetherFinishNewbieQuest());
		Assert.True(TestGame.RunUntil(() => QuestManager.Instance.GuideQuestID == 7));
	}

	[Fact]
	public void NewbieIconOpensItsWindowAndTheQuestButtonOpensQuestWin()
	{
		Start(0, new DailyQuest[0]);
		// Both windows open through calls on TaskManager, not through OpenQuestWin, so no lists
		// need to arrive first.
		TestGame.Run("call TaskManager.instance OpenNewbieQuestWin");
		Assert.NotNull(Engine.FindPath("NewbieQuestWin"));
		TestGame.Run("call TaskManager.instance OpenQuestWin");
		Assert.NotNull(Engine.FindPath(QuestWin.PREFAB).GetComponent<QuestWin>());
	}

	[Fact]
	public void ReachedNewbieTargetPointsTheArrowAtTheCloseButton()
	{
		Start(0, new DailyQuest[0]);
		CommonData.player_online_info.NewbieGuideStep = 1;
		NewbieQuestManager newbie = NewbieQuestManager.Instance;
		// At step 1, with the target not yet reached, closing the window leaves the arrow hidden.
		// After FinishNewbieQuest with attack_victorpath_key, the same two calls show it.
		newbie.WhetherCompleteNowQuest();
		newbie.GuildeCloseWindow();
		Assert.False(newbie.ui_prompt_arrow.activeSelf);
		newbie.FinishNewbieQuest(NewbieQuestManager.attack_victorpath_key);
		newbie.WhetherCompleteNowQuest();
		newbie.GuildeCloseWindow();
		Assert.True(newbie.ui_prompt_arrow.activeSelf);
		newbie.HideUIPromptArrow();
		Assert.False(newbie.ui_prompt_arrow.activeSelf);
	}
}
