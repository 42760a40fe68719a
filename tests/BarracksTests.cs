/*
 * Drives the barracks and market windows end to end through TestGame. Start queues scripted server
 * replies: first any extra lines a test passes, then the standard player, building, army and
 * training replies. It then runs the game until the managers hold that data. Open calls a
 * BuildingManager method through the test console and returns the window component found by its
 * path. Each test then clicks, types into or checks widgets by path and asserts on three things:
 * the labels, the decoded requests returned by TestGame.Sent, and how many requests of a kind
 * TestGame.Requests holds. Static manager state survives from test to test, so Start resets the
 * parts these tests read.
 */
using System;
using System.Collections.Generic;
using GAMECMD;
using UnityEngine;
using Xunit;

// The barracks and the market, opened from the city as the start runs it against the
// server stand-in
public class BarracksTests
{
	/// <summary>
	/// Window paths. Each is used both to find the open window and as the prefix of every click,
	/// check or type path inside it.
	/// </summary>
	const string BARRACK = "Army/BarrackWin";
	const string MARKET = "Market/MarketWin";

	/// <summary>
	/// A building list entry. In Start the auto id equals the excel id for all three buildings (1,
	/// 4 and 7), so a request's field name shows which id it carries.
	/// </summary>
	static BuildingUnit Unit(uint auto_id, uint excel_id, uint level)
	{
		BuildingUnit u = new BuildingUnit();
		u.nAutoID1 = auto_id; u.nExcelID2 = excel_id; u.nLevel3 = level;
		return u;
	}

	// The player (account 5, 1000 of each resource, 50 diamonds), a level-1 barracks (auto 4) and
	// market (auto 7), the market upgrading when market_busy (event 9, 100 s left), 30 swordsmen,
	// one batch in training and one waiting; then more reply lines
	static void Start(bool market_busy, params string[] more)
	{
		STC_GAMECMD_GET_CHAR_ATB_T atb = new STC_GAMECMD_GET_CHAR_ATB_T();
		atb.nAccountID2 = 5;
		// The chained assignment gives all four stocks 1000, which the top bars show as "1,000".
		atb.nFood7 = atb.nWood8 = atb.nOre9 = atb.nGold10 = 1000;
		atb.nDiamond11 = 50;
		STC_GAMECMD_GET_BUILDING_LIST_T list = new STC_GAMECMD_GET_BUILDING_LIST_T();
		BuildingUnit[] units = { Unit(1, 1, 1), Unit(4, 4, 1), Unit(7, 7, 1) };
		// The count in the head must match the number of units packed after it in the reply.
		list.nNum2 = units.Length;
		STC_GAMECMD_GET_BUILDING_TE_LIST_T te = new STC_GAMECMD_GET_BUILDING_TE_LIST_T();
		// The count is 1 only when the market is busy, and the job is appended to the reply only
		// then, so the head and the body agree.
		te.nNum2 = market_busy ? 1 : 0;
		BuildingTEUnit job = new BuildingTEUnit();
		// 100 of 120 seconds are left, so the market panel later reads 00:01:38 to 00:01:40,
		// depending on how much game time has passed since the reply.
		job.nEventID1 = 9; job.nLeftTime2 = 100; job.nTotalTime3 = 120;
		job.nAutoID4 = 7; job.nExcelID5 = 7; job.nLevel6 = 1; job.nType7 = (uint)BuildingState.UPGRADE;
		STC_GAMECMD_GET_ARMY_T army = new STC_GAMECMD_GET_ARMY_T();
		army.nNum2 = 1;
		ArmyUnit swordsmen = new ArmyUnit();
		swordsmen.nExcelID1 = 1; swordsmen.nLevel2 = 1; swordsmen.nNum3 = 30;
		STC_GAMECMD_GET_TRAIN_ARMY_TE_T train = new STC_GAMECMD_GET_TRAIN_ARMY_TE_T();
		// One batch is training and one is waiting, and each head count is followed by its one
		// unit in the reply below.
		train.nTrainingNum2 = train.nWaitNum3 = 1;
		TrainUnit training = new TrainUnit();
		// 20 soldiers of excel 2, shown as Archer in the training tab. Their 90 seconds left
		// appear as 00:01:29 or 00:01:30.
		training.nExcelID2 = 2; training.nLevel3 = 1; training.nNum4 = 20; training.nLeftTime5 = 90;
		WaitTrainUnit waiting = new WaitTrainUnit();
		waiting.nExcelID2 = 1; waiting.nLevel3 = 1; waiting.nNum4 = 10;

		// The extra lines come first in the list that TestGame.Start takes, ahead of the five
		// standard replies.
		List<string> lines = new List<string>(more);
		lines.Add(TestGame.Reply(GAME_MSG.GAMECMD_GET_CHAR_ATB, GAME_MSG.GAMECMD_GET_CHAR_ATB, atb));
		lines.Add(TestGame.Reply(GAME_MSG.GAMECMD_GET_BUILDING_LIST, GAME_MSG.GAMECMD_GET_BUILDING_LIST, list, DataConvert.StructArrayToByte(units)));
		lines.Add(TestGame.Reply(GAME_MSG.GAMECMD_GET_BUILDING_TE_LIST, GAME_MSG.GAMECMD_GET_BUILDING_TE_LIST, market_busy ? new object[] { te, job } : new object[] { te }));
		lines.Add(TestGame.Reply(GAME_MSG.GAMECMD_GET_ARMY, GAME_MSG.GAMECMD_GET_ARMY, army, swordsmen));
		lines.Add(TestGame.Reply(GAME_MSG.GAMECMD_GET_TRAIN_ARMY_TE, GAME_MSG.GAMECMD_GET_TRAIN_ARMY_TE, train, training, waiting));
		// These statics outlive a test, so they are zeroed before the game starts. Otherwise the
		// wait below could see MarketLevel 1 left over from an earlier test before this test's
		// building list has been applied.
		BuildingManager.BarrackLevel = BuildingManager.MarketLevel = 0;
		// A callback left over from an earlier test would otherwise still run when a build
		// finishes here.
		BuildingManager.BuildFinishCallBack = null;
		TestGame.Start(lines.ToArray());
		// Waits for every standard reply: the market level comes from the building list, the job
		// map size matches the job count (0 or 1), one waiting batch comes from the training
		// reply, and 50 diamonds come from the character reply. If the wait gives up, the whole
		// test fails here.
		Assert.True(TestGame.RunUntil(() => BuildingManager.MarketLevel == 1 && BuildingManager.BuildingTeMap.Count == te.nNum2
			&& SoldierManager.instance.WaitTrainList.Count == 1 && CommonData.player_online_info.Diamond == 50));
	}

	static T Open<T>(string path, string open_method) where T : MonoBehaviour
	{
		// The open method is given by name and called on the BuildingManager instance through the
		// test console. One frame is run before the window is looked up.
		TestGame.Run("call BuildingManager.instance " + open_method);
		TestGame.Run("frames 1");
		return GameObject.Find(path).GetComponent<T>();
	}

	/// <summary>
	/// "buidling_obj" is spelled as in the window's hierarchy. The barracks and market windows both
	/// hold this detail panel.
	/// </summary>
	static BuildingInfoPanel Panel(GameObject win)
	{
		return U3dCmn.GetChildObjByName(win, "buidling_obj").GetComponent<BuildingInfoPanel>();
	}

	/// <summary>
	/// Reads the Text label of the open WarnWin. Tests that expect a warning after a reply wait for
	/// it before reading.
	/// </summary>
	static string Warning()
	{
		return U3dCmn.GetChildObjByName(GameObject.Find("WarnWin"), "Text").GetComponent<UILabel>().text;
	}

	[Fact]
	public void BarracksDetailShowsTheNextLevelAndUpgradeOrInstantUpgradeIt()
	{
		// The instant-build reply for the barracks, which is auto and excel id 4, costs 20
		// diamonds. It is queued as an extra line and answers the instant button's request.
		STC_GAMECMD_DIRECT_BUILD_BUILDING_T done = new STC_GAMECMD_DIRECT_BUILD_BUILDING_T();
		done.nExcelID2 = done.nAutoID3 = 4; done.nDiamond4 = 20; done.nType5 = (uint)BuildingState.UPGRADE;
		Start(false, TestGame.Reply(GAME_MSG.GAMECMD_DIRECT_BUILD_BUILDING, GAME_MSG.GAMECMD_DIRECT_BUILD_BUILDING, done));
		BarrackWin win = Open<BarrackWin>(BARRACK, "OpenBarrackWin");
		BuildingInfoPanel panel = Panel(win.gameObject);
		// At level 1 the panel shows the cost of the next level: 2,000 food and 00:02:00. There is
		// no cancel button because nothing is being built.
		Assert.Equal("Barracks (level 1)", win.title_label.text);
		Assert.Equal("2,000", panel.food_label.text);
		Assert.Equal("00:02:00", panel.time_label.text);
		Assert.False(panel.cancel_btn.activeSelf);

		TestGame.Run("click " + BARRACK + "/buidling_obj/instant_btn");
		// The instant request names the building by its auto id.
		Assert.Equal(4u, TestGame.Sent<CTS_GAMECMD_DIRECT_BUILD_BUILDING_T>(GAME_MSG.GAMECMD_DIRECT_BUILD_BUILDING).nAutoID4);
		// the window stays open and shows the next level when it is done
		Assert.True(TestGame.RunUntil(() => win.title_label.text == "Barracks (level 2)"));
		// After the reply the window stays open at level 2 and shows the cost of level 3.
		Assert.Equal("3,000", panel.food_label.text);
		TestGame.Run("click " + BARRACK + "/buidling_obj/upgrade_btn");
		// The ordinary upgrade names the building by its excel id instead. Unlike the instant one,
		// it closes the window at once.
		Assert.Equal(4u, TestGame.Sent<CTS_GAMECMD_BUILD_BUILDING_T>(GAME_MSG.GAMECMD_BUILD_BUILDING).nExcelID3);
		Assert.Null(GameObject.Find(BARRACK));
	}

	[Fact]
	public void BarracksSoldierTabListsSoldiersCappedByServerControlAndLockedByLevel()
	{
		Start(false);
		Open<BarrackWin>(BARRACK, "OpenBarrackWin");
		// "check" selects a tab toggle by path.
		TestGame.Run("check " + BARRACK + "/soldier_tab");
		// 8 soldiers of levels 1-2 and an elite of level 5, above control 3's cap of 4
		Transform grid = GameObject.Find(BARRACK + "/soldier_grid").transform;
		// Only 8 rows appear, because the level-5 elite lies above what control 3 allows.
		Assert.Equal(8, grid.childCount);
		// The owned count of 30 comes from the army reply's swordsmen.
		SoldierClass swordsman = grid.Find("item00").GetComponent<SoldierClass>();
		Assert.Equal("Owned: 30", swordsman.soldier_num.text);
		Assert.False(swordsman.lock_icon.activeSelf);
		// The second soldier needs barracks level 2 while the barracks is at level 1, so it shows
		// a lock and the level it unlocks at.
		SoldierClass veteran = grid.Find("item01").GetComponent<SoldierClass>();
		Assert.True(veteran.lock_icon.activeSelf);
		Assert.Equal("Unlocks at barracks level 2", veteran.unlock_label.text);

		// A click path followed by a word runs that handler on the row, here opening the training
		// panel for the swordsman.
		TestGame.Run("click " + BARRACK + "/soldier_grid/item00 OpenTrainSoldierWin");
		Assert.True(BarrackWin.ShowTrainSoldierUI);
		Assert.Equal("Swordsman", swordsman.train_soldier_panel.soldier_name.text);
	}

	/// <summary>
	/// Common setup for the training tests: Start with the given extra replies, open the barracks,
	/// go to the soldier tab and open the training panel of the first row, the swordsman.
	/// </summary>
	static BarrackWin OpenTrainPanel(params string[] more)
	{
		Start(false, more);
		BarrackWin win = Open<BarrackWin>(BARRACK, "OpenBarrackWin");
		TestGame.Run("check " + BARRACK + "/soldier_tab");
		TestGame.Run("click " + BARRACK + "/soldier_grid/item00 OpenTrainSoldierWin");
		return win;
	}

	static string Conscript(int rst)
	{
		// A reply to the training request with the given result. It trains 15 swordsmen (excel 1,
		// level 1) and reports the stocks left afterwards, 700/800/900/950. The tests expect the
		// client to take these values as they are.
		STC_GAMECMD_CONSCRIPT_ARMY_T reply = new STC_GAMECMD_CONSCRIPT_ARMY_T();
		reply.nRst1 = rst;
		reply.nExcelID2 = reply.nLevel3 = 1; reply.nNum4 = 15;
		reply.nFood8 = 700; reply.nWood9 = 800; reply.nOre10 = 900; reply.nGold11 = 950;
		return TestGame.Reply(GAME_MSG.GAMECMD_CONSCRIPT_ARMY, GAME_MSG.GAMECMD_CONSCRIPT_ARMY, reply);
	}

	[Fact]
	public void TrainingSoldiersSetsTheStocksLeftAndShowsTheTrainingListAskedAgain()
	{
		BarrackWin win = OpenTrainPanel(Conscript(0));
		// "type" enters text into the input at that path.
		TestGame.Run("type " + BARRACK + "/train_soldier_panel/train_num_input 15");
		SoldierManager.instance.TrainList.Clear();	// the batch in training comes back with the list
		TestGame.Run("click " + BARRACK + "/train_soldier_panel TrainSoldier");
		CTS_GAMECMD_CONSCRIPT_ARMY_T sent = TestGame.Sent<CTS_GAMECMD_CONSCRIPT_ARMY_T>(GAME_MSG.GAMECMD_CONSCRIPT_ARMY);
		// The request carries the excel id, level and number typed.
		Assert.Equal(new uint[] { 1, 1, 15 }, new[] { sent.nExcelID3, sent.nLevel4, sent.nNum5 });
		// A successful training asks for the training list a second time, since the first request
		// came from Start. The window then switches to the training view, with two rows: one batch
		// training and one waiting.
		Assert.True(TestGame.RunUntil(() => TestGame.Requests(GAME_MSG.GAMECMD_GET_TRAIN_ARMY_TE).Count == 2
			&& win.training_obj.activeSelf && win.training_grid.transform.childCount == 2));
		Assert.True(win.training_tab.isChecked);
		// The stocks are replaced by the reply's values and not reduced by a computed cost; the
		// top bar follows.
		Assert.Equal(new uint[] { 700, 800, 900, 950 }, new[] { CommonData.player_online_info.Food, CommonData.player_online_info.Wood, CommonData.player_online_info.Ore, CommonData.player_online_info.Gold });
		Assert.Equal("700", win.food_label.text);
	}

	[Fact]
	public void TrainingWarnsOnAnEmptyNumberAndOnARefusal()
	{
		// The extra reply refuses the training with RST_WAIT_QUEUE_FULL.
		OpenTrainPanel(Conscript((int)STC_GAMECMD_CONSCRIPT_ARMY_T.enum_rst.RST_WAIT_QUEUE_FULL));
		// With no number typed, the warning is local and no request is sent.
		TestGame.Run("click " + BARRACK + "/train_soldier_panel TrainSoldier");
		Assert.Equal("Enter how many soldiers to train.", Warning());
		TestGame.Run("type " + BARRACK + "/train_soldier_panel/train_num_input 15");
		TestGame.Run("click " + BARRACK + "/train_soldier_panel TrainSoldier");
		Assert.True(TestGame.RunUntil(() => Warning() == "The training queue is full."));
		// Only the one request made after typing went out, and a refusal does not ask for the
		// training list again: the single request left is the one from Start.
		Assert.Single(TestGame.Requests(GAME_MSG.GAMECMD_CONSCRIPT_ARMY));
		Assert.Single(TestGame.Requests(GAME_MSG.GAMECMD_GET_TRAIN_ARMY_TE));
		// The training panel stays open after the refusal.
		Assert.True(BarrackWin.ShowTrainSoldierUI);
	}

	[Fact]
	public void AnOpenTrainPanelFollowsTheArmy()
	{
		BarrackWin win = OpenTrainPanel();
		TrainSoldierPanel panel = win.train_soldier_panel.GetComponent<TrainSoldierPanel>();
		Assert.Equal("Owned: 30", panel.soldier_num.text);
		STC_GAMECMD_GET_ARMY_T army = new STC_GAMECMD_GET_ARMY_T();
		army.nNum2 = 1;
		ArmyUnit swordsmen = new ArmyUnit();
		swordsmen.nExcelID1 = swordsmen.nLevel2 = 1; swordsmen.nNum3 = 45;
		// A reply body is the head's bytes followed by each unit's bytes, the same layout that
		// Reply sends.
		List<byte> reply = new List<byte>(TestGame.Bytes(army));
		reply.AddRange(TestGame.Bytes(swordsmen));
		// Fed straight to the manager without any network. The open panel's count moves from 30 to
		// 45.
		SoldierManager.instance.GetSoldierInfoRst(reply.ToArray());
		Assert.Equal("Owned: 45", panel.soldier_num.text);
	}

	[Fact]
	public void BarracksTrainingTabListsTrainingThenWaitingBatches()
	{
		Start(false);
		Open<BarrackWin>(BARRACK, "OpenBarrackWin");
		TestGame.Run("check " + BARRACK + "/training_tab");
		string shown = TestGame.Run("show " + BARRACK + "/training_grid");
		// In .NET regex, "." does not match a line break, so (.|\n)* lets the pattern run across
		// rows. The training batch is listed before the waiting one.
		Assert.Matches("item00(.|\n)*Archer(.|\n)*00:01:(29|30)(.|\n)*item01(.|\n)*Swordsman(.|\n)*Waiting", shown);
	}

	[Fact]
	public void BarracksTopBarFollowsThePlayersResources()
	{
		Start(false);
		BarrackWin win = Open<BarrackWin>(BARRACK, "OpenBarrackWin");
		// Amounts are shown with a thousands separator.
		Assert.Equal("1,000", win.food_label.text);
		CommonData.player_online_info.Food = 2500;
		// The open window's label changes only when this refresh is called after the stocks
		// change.
		PlayerInfoManager.instance.RefreshPlayerDataUI();
		Assert.Equal("2,500", win.food_label.text);
	}

	[Fact]
	public void MarketDetailCancelsAfterConfirmAndSpeedsUpTheUpgrade()
	{
		// The market is busy: job 9, upgrading, with 100 seconds left.
		Start(true);
		MarketWin win = Open<MarketWin>(MARKET, "OpenTradeMarket");
		BuildingInfoPanel panel = Panel(win.gameObject);
		Assert.Equal("Market (level 1)", win.title_label.text);
		// The upgrade button is hidden while an upgrade runs.
		Assert.False(panel.upgrade_btn.activeSelf);
		// InRange compares strings in ordinal order, which works here because the time text always
		// has the same fixed width.
		Assert.InRange(panel.time_label.text, "00:01:38", "00:01:40");

		// Speeding up opens the accelerate window with the same time left.
		TestGame.Run("click " + MARKET + "/buidling_obj/speedup_btn");
		Assert.StartsWith("00:01:", GameObject.Find("Items/AccelerateWin").GetComponent<AccelerateWin>().time_label.text);
		TestGame.Run("click " + MARKET + "/buidling_obj/cancel_btn");
		Assert.Equal("Cancel this upgrade? Part of the cost is returned.", PopConfirmWin.instance.text_label.text);
		// Cancelling waits for the confirm window: no request is sent before OK.
		Assert.Empty(TestGame.Requests(GAME_MSG.GAMECMD_CANCEL_BUILD_BUILDING));
		TestGame.Run("click PopConfirmWin/ok_btn");
		// The cancel request names the job's event id, 9, as a ulong. The window closes at once.
		Assert.Equal(9ul, TestGame.Sent<CTS_GAMECMD_CANCEL_BUILD_BUILDING_T>(GAME_MSG.GAMECMD_CANCEL_BUILD_BUILDING).nEventID3);
		Assert.Null(GameObject.Find(MARKET));
	}

	// Page 1 of 12 offers (2 caravans of 5000 idle): one of another player's (500 gold for 6000
	// food) and one of the player's own
	static string Offers()
	{
		STC_GAMECMD_MARKET_RESOURCE_BROWSE_T browse = new STC_GAMECMD_MARKET_RESOURCE_BROWSE_T();
		// 12 offers at a page size of 10 give 2 pages, shown as "1/2". The 2 in nNum4 is the
		// number of rows packed after the head.
		browse.nLeftToolNum2 = 2; browse.nTotalNum3 = 12; browse.nNum4 = 2;
		MarketResourceDeal_Browse other = new MarketResourceDeal_Browse();
		other.nEventID1 = 31; other.nAccountID2 = 8; other.nResType4 = 4; other.nResNum5 = 500;
		other.nRequireResType6 = 1; other.nRequireResNum7 = 6000; other.fBenefit8 = 1.5f; other.nTradeTime9 = 600;
		// Struct assignment copies, so the player's own offer starts equal to the other one. Only
		// its id, its owner (account 5, the player) and the amount it asks are changed.
		MarketResourceDeal_Browse own = other;
		own.nEventID1 = 32; own.nAccountID2 = 5; own.nRequireResNum7 = 800;
		return TestGame.Reply(GAME_MSG.GAMECMD_MARKET_RESOURCE_BROWSE, GAME_MSG.GAMECMD_MARKET_RESOURCE_BROWSE, browse, other, own);
	}

	static MarketWin OpenTradeTab(params string[] more)
	{
		List<string> lines = new List<string>(more);
		// The browse reply is added after the test's own extra lines.
		lines.Add(Offers());
		Start(false, lines.ToArray());
		Open<MarketWin>(MARKET, "OpenTradeMarket");
		TestGame.Run("check " + MARKET + "/trade_tab");
		// The trade view appears only after the browse reply has been applied, so the test waits
		// for it.
		Assert.True(TestGame.RunUntil(() => GameObject.Find(MARKET + "/trade_obj") != null));
		return GameObject.Find(MARKET).GetComponent<MarketWin>();
	}

	static ResourceTradeItem Row(MarketWin win, int i)
	{
		return win.trade_grid.transform.GetChild(i).GetComponent<ResourceTradeItem>();
	}

	[Fact]
	public void MarketTradeTabBrowsesByTypeWithPagingAndMyOffers()
	{
		MarketWin win = OpenTradeTab();
		CTS_GAMECMD_MARKET_RESOURCE_BROWSE_T sent = TestGame.Sent<CTS_GAMECMD_MARKET_RESOURCE_BROWSE_T>(GAME_MSG.GAMECMD_MARKET_RESOURCE_BROWSE);
		// The page size asked for is 10.
		Assert.Equal(10u, sent.nPageSize6);
		// Two idle caravans of 5000 each give 10,000.
		Assert.Equal("10,000/10,000", win.total_capacity_label.text);
		// The 12 offers at 10 a page make 2 pages, and page 1 is shown.
		Assert.Equal("1/2", win.page_num.text);
		Assert.Equal(2, win.trade_grid.transform.childCount);

		// Each of these four actions sends a new browse request. Added to the one sent on opening
		// the tab, that makes 5.
		TestGame.Run("click " + MARKET + "/offering_obj/Gold");
		TestGame.Run("click " + MARKET + "/lookingfor_obj/Food");
		TestGame.Run("click " + MARKET + " NextPage");
		TestGame.Run("check " + MARKET + "/check_my_offer");
		Assert.True(TestGame.RunUntil(() => TestGame.Requests(GAME_MSG.GAMECMD_MARKET_RESOURCE_BROWSE).Count == 5));
		List<byte[]> all = TestGame.Requests(GAME_MSG.GAMECMD_MARKET_RESOURCE_BROWSE);
		// The fourth request, the one made by NextPage, offers type 4 (gold) and looks for type 1
		// (food). It asks for page 1 while the label showed page 1 of 2, so the page field counts
		// from 0.
		CTS_GAMECMD_MARKET_RESOURCE_BROWSE_T page2 = DataConvert.ByteToStruct<CTS_GAMECMD_MARKET_RESOURCE_BROWSE_T>(all[3]);
		Assert.Equal(new uint[] { 4, 1, 1 }, new[] { page2.nOfferResType3, page2.nRequireResType4, page2.nPage5 });
		// The last request, from the "my offers" check, sets bSelf7.
		Assert.Equal(1, DataConvert.ByteToStruct<CTS_GAMECMD_MARKET_RESOURCE_BROWSE_T>(all[4]).bSelf7);
	}

	[Fact]
	public void TradeRowShowsAnOfferAndAcceptingWithoutTheResourceWarnsAndSendsNothing()
	{
		MarketWin win = OpenTradeTab();
		ResourceTradeItem other = Row(win, 0);
		// The other player's offer shows its benefit of 1.5.
		Assert.Equal("1.5", other.benefit_label.text);
		Assert.Equal("6,000/10,000", other.term_label.text);	// 6000 food asked, 1000 owned
		// Accepting checks the player's stock locally first: 6000 food is asked for and only 1000
		// is owned.
		TestGame.Run("click " + MARKET + "/trade_grid/item00 AcceptDeal");
		Assert.Equal("Not enough Food for this trade.", Warning());
		// a request sent after it arrives, so a trade sent before would have arrived too
		TestGame.Run("click " + MARKET + " NextPage");
		Assert.True(TestGame.RunUntil(() => TestGame.Requests(GAME_MSG.GAMECMD_MARKET_RESOURCE_BROWSE).Count == 2));
		Assert.Empty(TestGame.Requests(GAME_MSG.GAMECMD_MARKET_RESOURCE_TRADE));
	}

	[Fact]
	public void CancellingOnesOwnOfferAsksFirstAndARefusalWarns()
	{
		// The cancel reply refuses with DEAL_NOT_EXISTS.
		STC_GAMECMD_MARKET_RESOURCE_CANCEL_DEAL_T refused = new STC_GAMECMD_MARKET_RESOURCE_CANCEL_DEAL_T();
		refused.nRst1 = (int)STC_GAMECMD_MARKET_RESOURCE_CANCEL_DEAL_T.enum_rst.DEAL_NOT_EXISTS;
		MarketWin win = OpenTradeTab(TestGame.Reply(GAME_MSG.GAMECMD_MARKET_RESOURCE_CANCEL_DEAL, GAME_MSG.GAMECMD_MARKET_RESOURCE_CANCEL_DEAL, refused));
		// The player's own offer, row 1, shows no time and no accept button.
		Assert.Equal("------", Row(win, 1).time_label.text);
		Assert.False(Row(win, 1).accept_btn.gameObject.activeSelf);
		// Cancelling one's own offer asks first: no request goes out before OK.
		TestGame.Run("click " + MARKET + "/trade_grid/item01 CancelDeal");
		Assert.Equal("Take this offer off the market?", PopConfirmWin.instance.text_label.text);
		Assert.Empty(TestGame.Requests(GAME_MSG.GAMECMD_MARKET_RESOURCE_CANCEL_DEAL));
		TestGame.Run("click PopConfirmWin/ok_btn");
		// The request carries the own offer's event id, 32.
		Assert.Equal(32ul, TestGame.Sent<CTS_GAMECMD_MARKET_RESOURCE_CANCEL_DEAL_T>(GAME_MSG.GAMECMD_MARKET_RESOURCE_CANCEL_DEAL).nEventID3);
		Assert.True(TestGame.RunUntil(() => GameObject.Find("WarnWin") != null));
		// The warning shows the refusal's result code in parentheses.
		Assert.Equal("The offer could not be taken off the market (-1).", Warning());
	}

	[Fact]
	public void MarketCaravanTabListsCaravansOnTheRoad()
	{
		STC_GAMECMD_MARKET_RESOURCE_GET_TRADE_T get = new STC_GAMECMD_MARKET_RESOURCE_GET_TRADE_T();
		get.nNum2 = 2;
		MarketResourceTrade going = new MarketResourceTrade();
		going.nEventID1 = 41; going.nMarchType4 = 1; going.nResType6 = 2; going.nResNum7 = 3000;
		going.nObjResType12 = 3; going.nObjResNum13 = 1500; going.nLeftTime8 = 60;
		// A copy of the first trade with march type 0, which is left out of the list; only the
		// trade with march type 1 makes a row.
		MarketResourceTrade hidden = going;
		hidden.nEventID1 = 42; hidden.nMarchType4 = 0;
		Start(false, TestGame.Reply(GAME_MSG.GAMECMD_MARKET_RESOURCE_GET_TRADE, GAME_MSG.GAMECMD_MARKET_RESOURCE_GET_TRADE, get, going, hidden));
		MarketWin win = Open<MarketWin>(MARKET, "OpenTradeMarket");
		TestGame.Run("check " + MARKET + "/caravan_tab");
		Assert.True(TestGame.RunUntil(() => win.caravan_obj.activeSelf));
		Assert.Equal(1, win.caravan_grid.transform.childCount);
		CaravanItem row = win.caravan_grid.transform.GetChild(0).GetComponent<CaravanItem>();
		// 3000 of type 2 and 1500 of type 3 read as Wood and Ore, and march type 1 reads as
		// "Going".
		Assert.Equal("3,000 Wood / 1,500 Ore", row.res_label.text);
		Assert.Equal("Going", row.state_label.text);
	}

	[Fact]
	public void PostingAnOfferNeedsAnIdleCaravan()
	{
		Start(false);
		Open<MarketWin>(MARKET, "OpenTradeMarket");
		TestGame.Run("click " + MARKET + " OpenNewOfferWin");
		// With no idle caravan, the offer window does not open.
		Assert.Equal("No idle caravan: wait for one to come back.", Warning());
		Assert.Null(GameObject.Find("Market/MarketOfferWin"));

		// Set directly so that the next attempt passes the caravan check.
		MarketManager.Instance.left_caravan_num = 1;
		TestGame.Run("click " + MARKET + " OpenNewOfferWin");
		TestGame.Run("click Market/MarketOfferWin/offer_menu/Gold");
		// 99999999999 is beyond what a uint holds (4294967295), and it draws the same warning as a
		// missing amount.
		TestGame.Run("type Market/MarketOfferWin/offer_num_input 99999999999");
		TestGame.Run("type Market/MarketOfferWin/require_num_input 900");
		TestGame.Run("click Market/MarketOfferWin SendOffer");
		// Nothing is sent for the amount that does not fit.
		Assert.Equal("Enter the amounts to trade.", Warning());
		TestGame.Run("type Market/MarketOfferWin/offer_num_input 200");
		TestGame.Run("type Market/MarketOfferWin/require_num_input 900");
		TestGame.Run("click Market/MarketOfferWin SendOffer");
		CTS_GAMECMD_MARKET_RESOURCE_ADD_DEAL_T deal = TestGame.Sent<CTS_GAMECMD_MARKET_RESOURCE_ADD_DEAL_T>(GAME_MSG.GAMECMD_MARKET_RESOURCE_ADD_DEAL);
		// Gold (type 4), 200 offered, for Wood (type 2), 900 asked.
		Assert.Equal(new uint[] { 4, 200, 2, 900 }, new[] { deal.nResType3, deal.nResNum4, deal.nRequireResType5, deal.nRequireResNum6 });
		// Only the valid attempt sent a request.
		Assert.Single(TestGame.Requests(GAME_MSG.GAMECMD_MARKET_RESOURCE_ADD_DEAL));
	}

	[Fact]
	public void MarketHelpTexts()
	{
		Start(false);
		Open<MarketWin>(MARKET, "OpenTradeMarket");
		// "ShowCavaranHelp" is the handler's name as it stands. The caravan help shows in the
		// warning window.
		TestGame.Run("click " + MARKET + " ShowCavaranHelp");
		Assert.Equal("More caravans at market level 3.", Warning());
		TestGame.Run("click " + MARKET + " OpenMarketHelp");
		// The help window opens one frame later, under the settings window.
		TestGame.Run("frames 1");
		Assert.StartsWith("Market: offer", GameObject.Find("Setting/SettingWin").GetComponent<SettingWin>().help_label.text);
	}

	[Fact]
	public void MarketTopBarFollowsThePlayersResources()
	{
		Start(false);
		MarketWin win = Open<MarketWin>(MARKET, "OpenTradeMarket");
		// Gold shows the same way after a refresh, with separators: 70,000.
		CommonData.player_online_info.Gold = 70000;
		PlayerInfoManager.instance.RefreshPlayerDataUI();
		Assert.Equal("70,000", win.gold_label.text);
	}
}
