/*
 * Drives the city screen end to end against scripted replies. Each test calls Start with its own
 * reply lines; Start adds the login replies for the player, the building list, the build queue and
 * the server time, boots TestGame and waits until BuildingManager has applied all of them. The
 * test then calls a BuildingManager method or clicks a UI path and waits with TestGame.RunUntil
 * for the reply to land. It checks the request it sent through TestGame.Sent, and the result in
 * BuildingManager's static maps, CommonData.player_online_info and the windows now open. Those
 * statics outlive a test, so Start clears the ones its wait reads before booting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GAMECMD;
using UnityEngine;
using Xunit;

// The city: the start creates BuildingManager's scene object, which loads the city
// from the server stand-in's replies
public class CityTests
{
	/// <summary>
	/// Set by Start from BuildingManager.instance after TestGame.Start, so it is only usable in a
	/// test that has called Start.
	/// </summary>
	BuildingManager bm;

	/// <summary>
	/// Builds one scripted line telling TestGame to answer request with reply and the given
	/// structs, in order; a header struct comes first, followed by its units or their bytes.
	/// </summary>
	static string R(GAME_MSG request, GAME_MSG reply, params object[] structs)
	{
		return TestGame.Reply(request, reply, structs);
	}

	/// <summary>
	/// Reads the label on the child named Text under the window at path, so it only works while
	/// that window is open and findable with GameObject.Find.
	/// </summary>
	static string WinText(string path)
	{
		return U3dCmn.GetChildObjByName(GameObject.Find(path), "Text").GetComponent<UILabel>().text;
	}

	/// <summary>
	/// A plot sits in one of two tables: the Hashtable indexer gives null for a missing key, so ??
	/// falls back to Mint_Map only when Res_Map lacks the id.
	/// </summary>
	static ResBuilding Plot(int auto_id)
	{
		GameObject go = (GameObject)(BuildingManager.Res_Map[auto_id] ?? BuildingManager.Mint_Map[auto_id]);
		return go.GetComponent<ResBuilding>();
	}

	/// <summary>
	/// Counts only active objects, so plots that the castle level keeps hidden are left out; with
	/// the castle at level 2 the load shows 12 resource plots and 2 mint plots.
	/// </summary>
	static int Shown(System.Collections.Hashtable map)
	{
		return map.Values.Cast<GameObject>().Count(g => g.activeSelf);
	}

	static BuildingUnit Unit(uint auto_id, uint excel_id, uint level)
	{
		BuildingUnit u = new BuildingUnit();
		u.nAutoID1 = auto_id;
		u.nExcelID2 = excel_id;
		u.nLevel3 = level;
		return u;
	}

	// The player (10000 food/wood/ore, 2 queues, 100 diamonds), the buildings (plots before the
	// castle, so unlocking must keep them), the queue (the barrack upgrading, event 7, 100 s left)
	// and the server time (an hour behind); then more reply lines
	void Start(params string[] more)
	{
		STC_GAMECMD_GET_CHAR_ATB_T atb = new STC_GAMECMD_GET_CHAR_ATB_T();
		atb.nFood7 = atb.nWood8 = atb.nOre9 = 10000;
		atb.nDiamond11 = 100;
		atb.nTotalBuildNum30 = 2;
		STC_GAMECMD_GET_BUILDING_LIST_T list = new STC_GAMECMD_GET_BUILDING_LIST_T();
		// Auto id 4 with excel id 4 is the unit the queued job below upgrades, and the first test
		// finds BarrackObj in UPGRADE state afterwards.
		BuildingUnit[] units = { Unit(1000, 101, 1), Unit(2000, 200, 1), Unit(1, 1, 2), Unit(3, 3, 1), Unit(4, 4, 1) };
		// The header count must equal the number of units packed into the byte array after it on
		// the reply line.
		list.nNum2 = units.Length;
		STC_GAMECMD_GET_BUILDING_TE_LIST_T te = new STC_GAMECMD_GET_BUILDING_TE_LIST_T();
		te.nNum2 = 1;
		BuildingTEUnit job = new BuildingTEUnit();
		job.nEventID1 = 7;
		job.nLeftTime2 = 100;
		job.nTotalTime3 = 120;
		job.nAutoID4 = 4;
		job.nExcelID5 = 4;
		job.nLevel6 = 1;
		job.nType7 = (uint)BuildingState.UPGRADE;
		STC_GAMECMD_GET_SERVER_TIME_T time = new STC_GAMECMD_GET_SERVER_TIME_T();
		// Putting the server clock 3600 s behind local time makes WorldTimeModify about 3600; the
		// first test allows 3601 in case a second ticks between the two clock reads.
		time.nTime1 = (uint)(Now() - 3600);

		// The test's own reply lines come first, followed by the four login replies.
		List<string> lines = new List<string>(more);
		lines.Add(R(GAME_MSG.GAMECMD_GET_CHAR_ATB, GAME_MSG.GAMECMD_GET_CHAR_ATB, atb));
		lines.Add(R(GAME_MSG.GAMECMD_GET_BUILDING_LIST, GAME_MSG.GAMECMD_GET_BUILDING_LIST, list, DataConvert.StructArrayToByte(units)));
		lines.Add(R(GAME_MSG.GAMECMD_GET_BUILDING_TE_LIST, GAME_MSG.GAMECMD_GET_BUILDING_TE_LIST, te, job));
		lines.Add(R(GAME_MSG.GAMECMD_GET_SERVER_TIME, GAME_MSG.GAMECMD_GET_SERVER_TIME, time));
		// Clearing these ensures the wait below cannot be satisfied by values an earlier test left
		// behind, and that no earlier test's finish callback fires.
		BuildingManager.CastleLevel = BuildingManager.BarrackLevel = 0;
		BuildingManager.WorldTimeModify = 0;
		BuildingManager.BuildFinishCallBack = null;
		TestGame.Start(lines.ToArray());
		bm = BuildingManager.instance;
		// Waits for all three parts of the load: the clock offset, the one queued job and castle
		// level 2 from the list; RunUntil gives false if they never arrive, which fails the test
		// here.
		Assert.True(TestGame.RunUntil(() => BuildingManager.WorldTimeModify != 0 && BuildingManager.BuildingTeMap.Count == 1 && BuildingManager.CastleLevel == 2));
	}

	/// <summary>
	/// Local time in whole seconds, the unit in which queue end times are compared.
	/// </summary>
	static int Now()
	{
		return DataConvert.DateTimeToInt(DateTime.Now);
	}

	/// <summary>
	/// A build reply for excel 100 on plot 1001 as event 9 lasting 60 s. The stocks are what the
	/// player keeps (9800, 9700, 9900 out of 10000 each); rst 0 means success, and the failure
	/// tests pass other codes.
	/// </summary>
	static STC_GAMECMD_BUILD_BUILDING_T FarmBuilt(int rst)
	{
		STC_GAMECMD_BUILD_BUILDING_T b = new STC_GAMECMD_BUILD_BUILDING_T();
		b.nRst1 = rst;
		b.nEventID2 = 9;
		b.nUseTime3 = 60;
		b.nExcelID4 = 100;
		b.nAutoID5 = 1001;
		b.nLevel6 = 0;
		b.nType7 = (uint)BuildingState.BUILD;
		b.nFood8 = 9800;
		b.nWood9 = 9700;
		b.nOre10 = 9900;
		return b;
	}

	[Fact]
	public void CityLoadsBuildingsPlotsQueueAndClock()
	{
		Start();
		// Queue label is used/total: the one loaded job out of two queues reads 1/2.
		Assert.Equal(1u, BuildingManager.BarrackLevel);
		Assert.Equal(1u, BuildingManager.WareHouseLevel);
		Assert.Equal(2, Shown(BuildingManager.Mint_Map));
		Assert.Equal(12, Shown(BuildingManager.Res_Map));
		Assert.Equal(101u, Plot(1000).excel_id);
		Assert.Equal(1u, Plot(1000).now_level);
		Assert.Equal(100u, Plot(1001).excel_id);
		Assert.Equal((uint)BuildingState.UPGRADE, bm.BarrackObj.GetComponent<CityBuilding>().build_state);
		Assert.Equal("1/2", bm.BuildQueue_label.text);
		Assert.InRange(BuildingManager.WorldTimeModify, 3600, 3601);
		Assert.NotEmpty(bm.WorldTime.text);
	}

	[Fact]
	public void BuildReplyLeavesTheStocksItGivesAndQueuesTheJob()
	{
		// On success the reply's stocks replace the player's, event 9 joins BuildingTeMap and
		// fills the second queue (2/2), and the request's loading mark is cleared.
		Start(R(GAME_MSG.GAMECMD_BUILD_BUILDING, GAME_MSG.GAMECMD_BUILD_BUILDING, FarmBuilt(0)));
		bm.ReqBuild(100, 1001);
		Assert.True(TestGame.RunUntil(() => BuildingManager.BuildingTeMap.Contains(9ul)));
		Assert.Equal(1001u, TestGame.Sent<CTS_GAMECMD_BUILD_BUILDING_T>(GAME_MSG.GAMECMD_BUILD_BUILDING).nAutoID4);
		Assert.Equal(new uint[] { 9800, 9700, 9900 }, new uint[] { CommonData.player_online_info.Food, CommonData.player_online_info.Wood, CommonData.player_online_info.Ore });
		Assert.Equal((uint)BuildingState.BUILD, Plot(1001).build_state);
		Assert.Equal("2/2", bm.BuildQueue_label.text);
		Assert.False(LoadingManager.instance.IsLoading((int)GAME_MSG.GAMECMD_BUILD_BUILDING));
	}

	[Theory]
	[InlineData(-20, "Not enough resources.")]
	[InlineData(-10, "Not enough resources.")]
	[InlineData(-5, "Not enough resources.")]
	public void BuildFailureWarnsAsTheCodeMapsIt(int code, string text)
	{
		// Each failing code shows the same warning; the stocks stay at 10000 and the queue still
		// holds only the job loaded at start.
		Start(R(GAME_MSG.GAMECMD_BUILD_BUILDING, GAME_MSG.GAMECMD_BUILD_BUILDING, FarmBuilt(code)));
		bm.ReqBuild(100, 1001);
		Assert.True(TestGame.RunUntil(() => GameObject.Find("WarnWin") != null));
		Assert.Equal(text, WinText("WarnWin"));
		Assert.Equal(10000u, CommonData.player_online_info.Food);
		Assert.Equal(1, BuildingManager.BuildingTeMap.Count);
	}

	[Fact]
	public void InstantCastleUpgradeSpendsDiamondsAndUnlocksPlots()
	{
		// Two replies to the same request: the first upgrades the castle for 30 diamonds, the
		// second carries the diamond-shortage result, and the test waits until RechargePromptWin
		// is open.
		STC_GAMECMD_DIRECT_BUILD_BUILDING_T rst = new STC_GAMECMD_DIRECT_BUILD_BUILDING_T();
		rst.nExcelID2 = 1;
		rst.nAutoID3 = 1;
		rst.nDiamond4 = 30;
		rst.nType5 = (uint)BuildType.FULL;
		STC_GAMECMD_DIRECT_BUILD_BUILDING_T poor = rst;
		poor.nRst1 = (int)STC_GAMECMD_DIRECT_BUILD_BUILDING_T.enum_rst.RST_DIAMOND_NOT_ENOUGH;
		Start(R(GAME_MSG.GAMECMD_DIRECT_BUILD_BUILDING, GAME_MSG.GAMECMD_DIRECT_BUILD_BUILDING, rst),
			R(GAME_MSG.GAMECMD_DIRECT_BUILD_BUILDING, GAME_MSG.GAMECMD_DIRECT_BUILD_BUILDING, poor));
		uint finished = 0;
		BuildingManager.BuildFinishCallBack = auto_id => finished = auto_id;
		bm.ReqInstantBuild(1, 1);
		Assert.True(TestGame.RunUntil(() => GameObject.Find("RechargePromptWin") != null));

		// Traced: 100 − 30 diamonds leaves 70, and castle level 2 → 3 raises the shown plots from
		// 2 to 3 mints and from 12 to 18 resource plots.
		Assert.Equal(70u, CommonData.player_online_info.Diamond);
		Assert.Equal(3u, BuildingManager.CastleLevel);
		Assert.Equal(3, Shown(BuildingManager.Mint_Map));
		Assert.Equal(18, Shown(BuildingManager.Res_Map));
		Assert.Equal(1u, finished);
		Assert.Equal("Castle is upgraded.", WinText("PromptWin"));
	}

	[Fact]
	public void CancelFreesTheQueue()
	{
		// Cancels event 7, the barracks job loaded at start; once it leaves BuildingTeMap the
		// barracks returns to IDLE and the queue reads 0/2.
		STC_GAMECMD_CANCEL_BUILD_BUILDING_T rst = new STC_GAMECMD_CANCEL_BUILD_BUILDING_T();
		rst.nEventID2 = 7;
		rst.nExcelID3 = 4;
		rst.nAutoID4 = 4;
		Start(R(GAME_MSG.GAMECMD_CANCEL_BUILD_BUILDING, GAME_MSG.GAMECMD_CANCEL_BUILD_BUILDING, rst));
		bm.CancelBuild(7);
		Assert.True(TestGame.RunUntil(() => BuildingManager.BuildingTeMap.Count == 0));
		Assert.Equal(7ul, TestGame.Sent<CTS_GAMECMD_CANCEL_BUILD_BUILDING_T>(GAME_MSG.GAMECMD_CANCEL_BUILD_BUILDING).nEventID3);
		Assert.Equal((uint)BuildingState.IDLE, bm.BarrackObj.GetComponent<CityBuilding>().build_state);
		Assert.Equal("0/2", bm.BuildQueue_label.text);
	}

	[Fact]
	public void DemolishEmptiesThePlot()
	{
		// Demolishing plot 1000 sets it to level 0 and EMPTY, and the count of excel 101 buildings
		// drops from 1 to 0.
		STC_GAMECMD_DESTROY_BUILDING_T rst = new STC_GAMECMD_DESTROY_BUILDING_T();
		rst.nExcelID2 = 101;
		rst.nAutoID3 = 1000;
		Start(R(GAME_MSG.GAMECMD_DESTROY_BUILDING, GAME_MSG.GAMECMD_DESTROY_BUILDING, rst));
		Assert.Equal(1, BuildingManager.GetBuildingNum(101));
		bm.DestroyBuilding(1000);
		Assert.True(TestGame.RunUntil(() => Plot(1000).now_level == 0));
		Assert.Equal((uint)BuildingState.EMPTY, Plot(1000).build_state);
		Assert.Equal(0, BuildingManager.GetBuildingNum(101));
	}

	[Fact]
	public void FinishPushRaisesTheLevelAndLeavesTheQueue()
	{
		// The second line answers the same build request with a GAMECMD_BUILDING_TE push, so a
		// single request yields both the queued event 9 and its finish.
		STC_GAMECMD_BUILDING_TE_T push = new STC_GAMECMD_BUILDING_TE_T();
		push.nEventID1 = 9;
		push.nAutoID2 = 1001;
		push.nExcelID3 = 100;
		push.nLevel4 = 1;
		push.nType5 = (uint)BuildType.PART;
		Start(R(GAME_MSG.GAMECMD_BUILD_BUILDING, GAME_MSG.GAMECMD_BUILD_BUILDING, FarmBuilt(0)),
			R(GAME_MSG.GAMECMD_BUILD_BUILDING, GAME_MSG.GAMECMD_BUILDING_TE, push));
		uint finished = 0;
		BuildingManager.BuildFinishCallBack = auto_id => finished = auto_id;
		bm.ReqBuild(100, 1001);
		// BuildFinishCallBack gets the finished plot's auto id, so waiting for 1001 means the push
		// has been applied.
		Assert.True(TestGame.RunUntil(() => finished == 1001));

		Assert.Equal(1u, Plot(1001).now_level);
		Assert.Equal(10u, Plot(1001).production);
		Assert.False(BuildingManager.BuildingTeMap.Contains(9ul));
		// With event 9 gone only the barracks job remains, so the queue reads 1/2 again.
		Assert.Equal("1/2", bm.BuildQueue_label.text);
		Assert.Equal("Farm is built.", WinText("PromptWin"));
	}

	/// <summary>
	/// The info panel lives under the window's buidling_obj child.
	/// </summary>
	static BuildingInfoPanel Panel(string win)
	{
		return GameObject.Find(win + "/buidling_obj").GetComponent<BuildingInfoPanel>();
	}

	// two 5-minute speed-ups held, none of the hour ones; the server saves 60 s of the barracks' job
	[Fact]
	public void ItemSpeedUpUsesAHeldItemOrBuysOne()
	{
		STC_GAMECMD_GET_ITEM_T items = new STC_GAMECMD_GET_ITEM_T();
		items.nNum2 = 1;
		ItemUnit held = new ItemUnit();
		held.nExcelID1 = 101;
		held.nNum2 = 2;
		STC_GAMECMD_USE_ITEM_ACCELERATE_T rst = new STC_GAMECMD_USE_ITEM_ACCELERATE_T();
		rst.nExcelID2 = 101;
		rst.nNum3 = 1;
		rst.nEventID4 = 7;
		rst.nTEType5 = (uint)CMNCMD.enum_accelerate_type.building;
		rst.nTime6 = 60;
		Start(R(GAME_MSG.GAMECMD_GET_ITEM, GAME_MSG.GAMECMD_GET_ITEM, items, held),
			R(GAME_MSG.GAMECMD_USE_ITEM_ACCELERATE, GAME_MSG.GAMECMD_USE_ITEM_ACCELERATE, rst));
		// Wait for the item list so that two item 101 are held before any window opens.
		Assert.True(TestGame.RunUntil(() => ItemsManager.instance.GetItem(101).nNum2 == 2));
		TestGame.Run("call BuildingManager.instance OpenBarrackWin");
		TestGame.Run("click Army/BarrackWin/buidling_obj/speedup_btn");
		Assert.Equal("Speed-up 5 min x2", GameObject.Find("Items/AccelerateWin/item_grid/item101").GetComponent<UILabel>().text);
		TestGame.Run("click Items/AccelerateWin/item_grid/item101");
		CTS_GAMECMD_USE_ITEM_ACCELERATE_T used = TestGame.Sent<CTS_GAMECMD_USE_ITEM_ACCELERATE_T>(GAME_MSG.GAMECMD_USE_ITEM_ACCELERATE);
		// Expected fields in order: item 101, one used, event 7, the building accelerate type, and
		// no buy-first because the item is already held.
		Assert.Equal(new ulong[] { 101, 1, 7, 1, 0 }, new ulong[] { used.nExcelID3, used.nNum4, used.nEventID5, used.nTEType6, used.bBuyFirst7 });
		Assert.True(TestGame.RunUntil(() => GameObject.Find("Items/AccelerateWin") == null));

		// One of the two held items is used up.
		Assert.Equal(1u, ItemsManager.instance.GetItem(101).nNum2);
		BuildingTEUnit job = (BuildingTEUnit)BuildingManager.BuildingTeMap[7ul];
		// nLeftTime2 is kept as an absolute end time: 100 s left minus the 60 s saved gives 40,
		// less the seconds elapsed since the load, hence 38–40 after subtracting Now.
		Assert.InRange((int)job.nLeftTime2 - Now(), 38, 40);
		Assert.Equal((int)job.nLeftTime2, bm.BarrackObj.GetComponent<CityBuilding>().GetBuildingStateInfo().BuildEndTime);
		// the open window keeps the level the barracks has while it upgrades
		TestGame.Run("frames 1");
		Assert.Equal("Barracks (level 1)", GameObject.Find("Army/BarrackWin").GetComponent<BarrackWin>().title_label.text);
		Assert.InRange(Panel("Army/BarrackWin").time_label.text, "00:00:38", "00:00:40");

		// Item 103 is not held, so the second request is sent with bBuyFirst7 set to 1.
		TestGame.Run("click Army/BarrackWin/buidling_obj/speedup_btn");
		TestGame.Run("click Items/AccelerateWin/item_grid/item103");
		Assert.True(TestGame.RunUntil(() => TestGame.Requests(GAME_MSG.GAMECMD_USE_ITEM_ACCELERATE).Count == 2));
		Assert.Equal(1, TestGame.Sent<CTS_GAMECMD_USE_ITEM_ACCELERATE_T>(GAME_MSG.GAMECMD_USE_ITEM_ACCELERATE).bBuyFirst7);
	}

	[Fact]
	public void CastleUpgradesThroughItsWindow()
	{
		// Reuses the farm reply but points it at the castle (auto 1, excel 1) upgrading to level
		// 2.
		STC_GAMECMD_BUILD_BUILDING_T castle = FarmBuilt(0);
		castle.nExcelID4 = castle.nAutoID5 = 1;
		castle.nLevel6 = 2;
		castle.nType7 = (uint)BuildingState.UPGRADE;
		Start(R(GAME_MSG.GAMECMD_BUILD_BUILDING, GAME_MSG.GAMECMD_BUILD_BUILDING, castle));
		TestGame.Run("click BuildingManager/CastleObj OpenCastleInfoWin");
		Assert.Equal("Castle Lv2", GameObject.Find("Building/CastleInfoWin").GetComponent<CastleInfoWin>().title_label.text);
		Assert.Equal("3,000", Panel("Building/CastleInfoWin").food_label.text);
		TestGame.Run("click Building/CastleInfoWin/buidling_obj/upgrade_btn");
		CTS_GAMECMD_BUILD_BUILDING_T sent = TestGame.Sent<CTS_GAMECMD_BUILD_BUILDING_T>(GAME_MSG.GAMECMD_BUILD_BUILDING);
		Assert.Equal(new uint[] { 1, 1 }, new uint[] { sent.nExcelID3, sent.nAutoID4 });
		// Clicking upgrade sends the request and closes the castle window at once, before the
		// reply arrives.
		Assert.Null(GameObject.Find("Building/CastleInfoWin"));
		Assert.True(TestGame.RunUntil(() => bm.CastleObj.GetComponent<CityBuilding>().build_state == (uint)BuildingState.UPGRADE));

		TestGame.Run("click BuildingManager/CastleObj OpenCastleInfoWin");
		// Once the castle is upgrading, its window swaps the upgrade button for speed-up.
		Assert.False(Panel("Building/CastleInfoWin").upgrade_btn.activeSelf);
		Assert.True(Panel("Building/CastleInfoWin").speedup_btn.activeSelf);
	}

	[Fact]
	public void EmptyPlotIsBuiltToItsTilesType()
	{
		// Tile1 is the empty farm plot 1001 at level 0, so its window offers neither a resource
		// change nor a cancel.
		Start(R(GAME_MSG.GAMECMD_BUILD_BUILDING, GAME_MSG.GAMECMD_BUILD_BUILDING, FarmBuilt(0)));
		TestGame.Run("click BuildingManager/ResObj/Tile1 OpenResBuildingInfoWin");
		ResBuildingInfoWin win = GameObject.Find("Building/ResBuildingInfoWin").GetComponent<ResBuildingInfoWin>();
		Assert.Equal("Farm Lv0", win.title_label.text);
		Assert.False(win.change_btn.activeSelf);
		Assert.False(Panel("Building/ResBuildingInfoWin").cancel_btn.activeSelf);
		Assert.Equal("00:00:30", Panel("Building/ResBuildingInfoWin").time_label.text);
		TestGame.Run("click Building/ResBuildingInfoWin/buidling_obj/upgrade_btn");
		CTS_GAMECMD_BUILD_BUILDING_T sent = TestGame.Sent<CTS_GAMECMD_BUILD_BUILDING_T>(GAME_MSG.GAMECMD_BUILD_BUILDING);
		Assert.Equal(new uint[] { 100, 1001 }, new uint[] { sent.nExcelID3, sent.nAutoID4 });
		Assert.True(TestGame.RunUntil(() => Plot(1001).build_state == (uint)BuildingState.BUILD));
	}

	[Fact]
	public void BuyingAQueueChecksVipThenAsksThePrice()
	{
		// The reply grants a third queue and takes its nDiamond3 of 80 off the 100 held, leaving
		// 20.
		STC_GAMECMD_BUY_BUILD_QUEUE_T rst = new STC_GAMECMD_BUY_BUILD_QUEUE_T();
		rst.nBuildQueue2 = 3;
		rst.nDiamond3 = 80;
		// The first reply is the queue-full result, so ReqBuild opens LackBuildQueueWin in place
		// of queuing the job.
		Start(R(GAME_MSG.GAMECMD_BUILD_BUILDING, GAME_MSG.GAMECMD_BUILD_BUILDING, FarmBuilt((int)STC_GAMECMD_BUILD_BUILDING_T.enum_rst.RST_BUILD_QUEUE_FULL)),
			R(GAME_MSG.GAMECMD_BUY_BUILD_QUEUE, GAME_MSG.GAMECMD_BUY_BUILD_QUEUE, rst));
		// With one queue bought, the next purchase requires VIP 2, so the first attempt only
		// warns.
		CommonData.player_online_info.AddBuildNum = 1;
		bm.ReqBuild(100, 1001);
		Assert.True(TestGame.RunUntil(() => GameObject.Find("Building/LackBuildQueueWin") != null));
		Assert.Equal("Farm Lv1: The build queue is full.", GameObject.Find("Building/LackBuildQueueWin").GetComponent<LackBuildQueueWin>().text_label.text);
		TestGame.Run("click Building/LackBuildQueueWin BuyBuildQueue");
		Assert.Equal("Buying another build queue needs VIP 2.", WinText("LackVipWin"));

		CommonData.player_online_info.Vip = 2;
		bm.BuyBuildQueue();
		Assert.Equal("Buy a build queue for 200 diamonds?", PopConfirmWin.instance.text_label.text);
		TestGame.Run("click PopConfirmWin/ok_btn");
		Assert.True(TestGame.RunUntil(() => CommonData.player_online_info.TotalBuildNum == 3));
		Assert.Equal(20u, CommonData.player_online_info.Diamond);
		// AddBuildNum goes from 1 to 2 with the purchase, and the label reads 1 used out of 3.
		Assert.Equal(2u, CommonData.player_online_info.AddBuildNum);
		Assert.Equal("1/3", bm.BuildQueue_label.text);
		Assert.Equal("You now have 3 build queues.", WinText("PromptWin"));

		// At three bought queues the purchase is refused with a warning and no price prompt.
		CommonData.player_online_info.AddBuildNum = 3;
		bm.BuyBuildQueue();
		Assert.Equal("You have all the build queues there are.", WinText("WarnWin"));
	}

	[Fact]
	public void PlotChangesItsResourceThroughItsWindows()
	{
		// The reply moves plot 1000 from excel 101 to 102 for 50 diamonds, leaving 50 of the 100.
		STC_GAMECMD_TRANSFER_RESOURCE_BUILDING_T rst = new STC_GAMECMD_TRANSFER_RESOURCE_BUILDING_T();
		rst.nAutoID2 = 1000;
		rst.nDstExcelID3 = 102;
		rst.nDiamond4 = 50;
		Start(R(GAME_MSG.GAMECMD_TRANSFER_RESOURCE_BUILDING, GAME_MSG.GAMECMD_TRANSFER_RESOURCE_BUILDING, rst));
		TestGame.Run("click BuildingManager/ResObj/Tile0 OpenResBuildingInfoWin");
		TestGame.Run("click Building/ResBuildingInfoWin/change_btn");
		// The wood button is hidden because the plot's current type, 101, is the one the economy
		// test calls the sawmill.
		Assert.False(GameObject.Find("Building/ChangeResBuildingWin").GetComponent<ChangeResBuildingWin>().wood_btn.activeSelf);
		TestGame.Run("click Building/ChangeResBuildingWin/ore_btn");
		Assert.Equal("Change the plot to this resource?", PopConfirmWin.instance.text_label.text);
		TestGame.Run("click PopConfirmWin/ok_btn");
		CTS_GAMECMD_TRANSFER_RESOURCE_BUILDING_T sent = TestGame.Sent<CTS_GAMECMD_TRANSFER_RESOURCE_BUILDING_T>(GAME_MSG.GAMECMD_TRANSFER_RESOURCE_BUILDING);
		Assert.Equal(new uint[] { 1000, 102 }, new uint[] { sent.nAutoID3, sent.nDstExcelID4 });
		Assert.True(TestGame.RunUntil(() => Plot(1000).excel_id == 102));
		Assert.Null(GameObject.Find("Building/ResBuildingInfoWin"));
		Assert.Null(GameObject.Find("Building/ChangeResBuildingWin"));
		Assert.Equal(1, BuildingManager.GetBuildingNum(102));
		Assert.Equal(50u, CommonData.player_online_info.Diamond);
		Assert.Equal("The plot now yields another resource.", WinText("PromptWin"));
	}

	[Fact]
	public void EconomyComesFromTablesAndState()
	{
		// Production per minute traced: 2/s from the castle is 120, plus 10 from the sawmill,
		// gives 130.
		Start();
		// sawmill Lv1 10/min + castle Lv2 2/s
		Assert.Equal(130u, bm.CalResProduction(101));
		// sawmill 2000 + castle 8000 + warehouse Lv1 10000
		Assert.Equal(20000u, bm.CalResCapacity(101));
		Assert.Equal(1, BuildingManager.GetBuildingNum(EXCEL_ID.RES_MINT));
		Assert.Equal(9, bm.GetAllBuildingState().Count);
		// Building 4 at level 1 is affordable with 10000 of each stock and level 2 is not;
		// dropping ore to 100 makes level 1 unaffordable too.
		Assert.True(bm.CheckCanBuild(4, 1));
		Assert.False(bm.CheckCanBuild(4, 2));
		CommonData.player_online_info.Ore = 100;
		Assert.False(bm.CheckCanBuild(4, 1));
	}

	[Theory]
	[InlineData("OpenArmyInfoWin", "March/ArmyInfoWin")]
	[InlineData("OpenDrawWin", "Draw/DrawInfoWin")]
	[InlineData("OpenFreeGemWin", "FreeGem/FreeGemWin")]
	[InlineData("OpenEventWin", "Event/EventWin")]
	[InlineData("OpenVP", "VP/VPLaunchWin")]
	[InlineData("OpenItemsWin", "Items/ItemsWin")]
	[InlineData("OpenMessageWin", "Message/MessageWin")]
	[InlineData("OpenKingdomStatusWin", "KingdomStatus/KingdomStatusWin")]
	[InlineData("OpenVIPInfoWin", "VIP/VIPInfoWin")]
	[InlineData("OpenLimitShopWin", "LimitShop/LimitShopWin")]
	[InlineData("OpenRechargeWin", "Recharge/RechargeWinApple")]
	[InlineData("OpenSettingWin", "Setting/SettingWin")]
	[InlineData("ShowForceIntro", "Rank/RankWin")]
	[InlineData("OpenShaoTaWin", "ShaoTaWin")]
	[InlineData("OpenJinKuangExplainWin", "BulletinWin")]
	public void HudButtonOpensItsWindow(string button, string window)
	{
		// Each HUD button is clicked by method name on BuildingManager, and the window it opens
		// must then exist.
		Start();
		TestGame.Run("click BuildingManager " + button);
		Assert.NotNull(GameObject.Find(window));
	}

	[Fact]
	public void LevelGatedButtonsWarnBelowTheirLevel()
	{
		Start();
		// Level 9 is under both gates (10 and 15), so both buttons warn and the arena stays
		// closed.
		CommonData.player_online_info.Level = 9;
		TestGame.Run("click BuildingManager OpenWC");
		Assert.Equal("This opens at player level 10.", WinText("WarnWin"));
		TestGame.Run("click BuildingManager OpenArenaWin");
		Assert.Equal("The arena opens at player level 15.", WinText("WarnWin"));
		Assert.Null(GameObject.Find("Arena/ArenaWin"));

		// At level 15 both gates pass and both windows open.
		CommonData.player_online_info.Level = 15;
		TestGame.Run("click BuildingManager OpenArenaWin");
		TestGame.Run("click BuildingManager OpenWC");
		Assert.NotNull(GameObject.Find("Arena/ArenaWin"));
		Assert.NotNull(GameObject.Find("BuriedTreasure/BTStageWin"));
	}

	[Theory]
	[InlineData(0u, "Recharge/FirstBuyWin")]
	[InlineData(100u, "Recharge/TotalBuyWin")]
	[InlineData(9000u, "Recharge/RechargeWinApple")]
	public void RechargeEventOpensByDiamondsBought(uint total, string window)
	{
		Start();
		// The window depends on total diamonds bought: 0 opens the first-buy offer, 100 the
		// total-buy one, 9000 the plain recharge window.
		CommonData.player_online_info.TotalDiamond = total;
		TestGame.Run("click BuildingManager OpenRechargeEvent");
		Assert.NotNull(GameObject.Find(window));
	}

	[Fact]
	public void KingdomStatusBuildPanelListsTheQueue()
	{
		// The panel lists the loaded barracks job by its target level 2 and its time left: 100 s
		// is 00:01:40, so a few seconds later it still starts 00:01:.
		Start();
		TestGame.Run("click BuildingManager OpenKingdomStatusBuildPanel");
		KingdomStatusWin win = GameObject.Find("KingdomStatus/KingdomStatusWin").GetComponent<KingdomStatusWin>();
		Assert.True(win.build_panel.activeSelf);
		Assert.StartsWith("Barrack Lv2 00:01:", win.build_label.text);
	}

	[Fact]
	public void HudWidgetsShowHalfTimeAndTheFlaggedShopItem()
	{
		Start();
		// Setting the half-time build objective in StatusMap is enough for CheckHalfTime to show
		// its icon.
		StatusUnit half = new StatusUnit();
		half.nEventID1 = 5;
		KingdomStatusManager.Instance.StatusMap[(uint)OBJECTIVE_ID.OBJECTIVE_BUILD_HALF_ONE_HOUR] = half;
		bm.CheckHalfTime();
		Assert.True(bm.TimeHalfIcon.activeSelf);

		TimedStoreUnit item = new TimedStoreUnit();
		item.nType1 = (uint)ITEM_TYPE.ITEM_TYPE;
		item.nExcelID2 = 101;
		item.Flag9 = 1;
		LimitShopManager.Instance.item_list.Add(item);
		// A flagged item in the limited shop shows its icon once the animation has had two frames
		// to run.
		bm.CheckLimitShopAnim(true);
		Engine.RunFrames(2);
		Assert.True(bm.LimitShopObj.activeSelf);
		Assert.Equal("item_speedup5", bm.LimitItemIcon.spriteName);
		Assert.True(bm.FreeGemBtn.activeSelf);
	}
}
