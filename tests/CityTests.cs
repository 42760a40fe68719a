using System;
using System.IO;
using System.Linq;
using GAMECMD;
using UnityEngine;
using Xunit;

// The city (issue 5): BuildingManager's scene object as the start makes it, fed the server's replies
[Collection("Engine")]
public class CityTests
{
	BuildingManager bm;

	public CityTests()
	{
		Engine.Reset();
		Resources.Root = FindResources();
		CommonData.player_online_info = new PlayerOnlineInfo();
		CommonData.player_online_info.Food = CommonData.player_online_info.Wood = CommonData.player_online_info.Ore = 10000;
		CommonData.player_online_info.TotalBuildNum = 2;
		BuildingManager.BuildFinishCallBack = null;
		U3dCmn.GetObjFromPrefab("BuildingManager");
		Engine.RunFrame(0f);
		bm = BuildingManager.instance;
	}

	static string FindResources()
	{
		DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
		while (!Directory.Exists(Path.Combine(dir.FullName, "Resources", "MB")))
			dir = dir.Parent;
		return Path.Combine(dir.FullName, "Resources");
	}

	static byte[] Cat(params byte[][] parts)
	{
		return parts.SelectMany(p => p).ToArray();
	}

	static string WinText(string path)
	{
		return U3dCmn.GetChildObjByName(GameObject.Find(path), "Text").GetComponent<UILabel>().text;
	}

	static ResBuilding Plot(int auto_id)
	{
		GameObject go = (GameObject)(BuildingManager.Res_Map[auto_id] ?? BuildingManager.Mint_Map[auto_id]);
		return go.GetComponent<ResBuilding>();
	}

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

	// Plots before the castle, so unlocking must keep them; the barrack is upgrading (event 7, 100 s left)
	void LoadCity()
	{
		STC_GAMECMD_GET_BUILDING_LIST_T list = new STC_GAMECMD_GET_BUILDING_LIST_T();
		BuildingUnit[] units = { Unit(1000, 101, 1), Unit(2000, 200, 1), Unit(1, 1, 2), Unit(3, 3, 1), Unit(4, 4, 1) };
		list.nNum2 = units.Length;
		bm.ProcessBuidingList(Cat(DataConvert.StructToByte(list), DataConvert.StructArrayToByte(units)));

		STC_GAMECMD_GET_BUILDING_TE_LIST_T te = new STC_GAMECMD_GET_BUILDING_TE_LIST_T();
		te.nNum2 = 1;
		BuildingTEUnit[] jobs = new BuildingTEUnit[1];
		jobs[0].nEventID1 = 7;
		jobs[0].nLeftTime2 = 100;
		jobs[0].nTotalTime3 = 120;
		jobs[0].nAutoID4 = 4;
		jobs[0].nExcelID5 = 4;
		jobs[0].nLevel6 = 2;
		jobs[0].nType7 = (uint)BuildingState.UPGRADE;
		bm.ProcessBuidTeList(Cat(DataConvert.StructToByte(te), DataConvert.StructArrayToByte(jobs)));
	}

	static int Now()
	{
		return DataConvert.DateTimeToInt(DateTime.Now);
	}

	[Fact]
	public void CityLoadsBuildingsPlotsQueueAndClock()
	{
		LoadCity();
		Assert.Equal(2u, BuildingManager.CastleLevel);
		Assert.Equal(1u, BuildingManager.BarrackLevel);
		Assert.Equal(2, Shown(BuildingManager.Mint_Map));
		Assert.Equal(12, Shown(BuildingManager.Res_Map));
		Assert.Equal(101u, Plot(1000).excel_id);
		Assert.Equal(100u, Plot(1001).excel_id);
		Assert.Equal((uint)BuildingState.UPGRADE, bm.BarrackObj.GetComponent<CityBuilding>().build_state);
		Assert.Equal("1/2", bm.BuildQueue_label.text);

		STC_GAMECMD_GET_SERVER_TIME_T time = new STC_GAMECMD_GET_SERVER_TIME_T();
		time.nTime1 = (uint)(Now() - 3600);
		bm.BeginWorldTimeCutDown(DataConvert.StructToByte(time));
		Engine.RunFrame(0.1f);
		Assert.InRange(BuildingManager.WorldTimeModify, 3600, 3601);
		Assert.True(bm.WorldTime.gameObject.activeSelf);
		Assert.NotEmpty(bm.WorldTime.text);
	}

	[Fact]
	public void BuildReplyLeavesTheStocksItGivesAndQueuesTheJob()
	{
		LoadCity();
		STC_GAMECMD_BUILD_BUILDING_T rst = new STC_GAMECMD_BUILD_BUILDING_T();
		rst.nEventID2 = 9;
		rst.nUseTime3 = 60;
		rst.nExcelID4 = 100;
		rst.nAutoID5 = 1001;
		rst.nLevel6 = 1;
		rst.nType7 = (uint)BuildingState.BUILD;
		rst.nFood8 = 9800;
		rst.nWood9 = 9700;
		rst.nOre10 = 9900;
		bm.ReqBuidRst(DataConvert.StructToByte(rst));

		Assert.Equal(9800u, CommonData.player_online_info.Food);
		Assert.Equal(9700u, CommonData.player_online_info.Wood);
		Assert.Equal(9900u, CommonData.player_online_info.Ore);
		Assert.True(BuildingManager.BuildingTeMap.Contains(9ul));
		Assert.Equal((uint)BuildingState.BUILD, Plot(1001).build_state);
		Assert.Equal("2/2", bm.BuildQueue_label.text);
	}

	[Theory]
	[InlineData(-20, "The build queue is full.")]
	[InlineData(-10, "Not enough resources.")]
	[InlineData(-5, "Not enough resources.")]
	public void BuildFailureWarnsAsTheCodeMapsIt(int code, string text)
	{
		STC_GAMECMD_BUILD_BUILDING_T rst = new STC_GAMECMD_BUILD_BUILDING_T();
		rst.nRst1 = code;
		bm.ReqBuidRst(DataConvert.StructToByte(rst));
		Assert.Equal(text, WinText("WarnWin"));
		Assert.Equal(0, BuildingManager.BuildingTeMap.Count);
	}

	[Fact]
	public void InstantCastleUpgradeSpendsDiamondsAndUnlocksPlots()
	{
		LoadCity();
		uint finished = 0;
		BuildingManager.BuildFinishCallBack = auto_id => finished = auto_id;
		CommonData.player_online_info.Diamond = 100;
		STC_GAMECMD_DIRECT_BUILD_BUILDING_T rst = new STC_GAMECMD_DIRECT_BUILD_BUILDING_T();
		rst.nExcelID2 = 1;
		rst.nAutoID3 = 1;
		rst.nDiamond4 = 30;
		rst.nType5 = (uint)BuildType.FULL;
		bm.ReqInstantBuildRst(DataConvert.StructToByte(rst));

		Assert.Equal(70u, CommonData.player_online_info.Diamond);
		Assert.Equal(3u, BuildingManager.CastleLevel);
		Assert.Equal(3, Shown(BuildingManager.Mint_Map));
		Assert.Equal(18, Shown(BuildingManager.Res_Map));
		Assert.Equal(1u, finished);
		Assert.Equal("Castle is upgraded.", WinText("PromptWin"));

		rst.nRst1 = -11;
		bm.ReqInstantBuildRst(DataConvert.StructToByte(rst));
		Assert.True(GameObject.Find("RechargePromptWin").activeSelf);
		Assert.Equal(70u, CommonData.player_online_info.Diamond);
	}

	[Fact]
	public void CancelFreesTheQueue()
	{
		LoadCity();
		STC_GAMECMD_CANCEL_BUILD_BUILDING_T rst = new STC_GAMECMD_CANCEL_BUILD_BUILDING_T();
		rst.nEventID2 = 7;
		rst.nExcelID3 = 4;
		rst.nAutoID4 = 4;
		bm.CancelBuildRst(DataConvert.StructToByte(rst));

		Assert.False(BuildingManager.BuildingTeMap.Contains(7ul));
		Assert.Equal((uint)BuildingState.IDLE, bm.BarrackObj.GetComponent<CityBuilding>().build_state);
		Assert.Equal("0/2", bm.BuildQueue_label.text);
	}

	[Fact]
	public void DemolishEmptiesThePlot()
	{
		LoadCity();
		STC_GAMECMD_DESTROY_BUILDING_T rst = new STC_GAMECMD_DESTROY_BUILDING_T();
		rst.nExcelID2 = 101;
		rst.nAutoID3 = 1000;
		bm.DestroyBuildingRst(DataConvert.StructToByte(rst));

		Assert.Equal(0u, Plot(1000).now_level);
		Assert.Equal((uint)BuildingState.EMPTY, Plot(1000).build_state);
		Assert.Equal(0, BuildingManager.GetBuildingNum(101));
	}

	[Fact]
	public void FinishPushRaisesTheLevelAndLeavesTheQueue()
	{
		LoadCity();
		uint finished = 0;
		BuildingManager.BuildFinishCallBack = auto_id => finished = auto_id;
		STC_GAMECMD_BUILDING_TE_T push = new STC_GAMECMD_BUILDING_TE_T();
		push.nEventID1 = 7;
		push.nAutoID2 = 4;
		push.nExcelID3 = 4;
		push.nLevel4 = 2;
		push.nType5 = (uint)BuildType.FULL;
		bm.ProcessBuidFinish(DataConvert.StructToByte(push));

		Assert.Equal(2u, BuildingManager.BarrackLevel);
		Assert.False(BuildingManager.BuildingTeMap.Contains(7ul));
		Assert.Equal(4u, finished);
		Assert.Equal("Barrack is upgraded.", WinText("PromptWin"));
	}

	[Fact]
	public void ItemSpeedUpMovesTheEndEarlier()
	{
		LoadCity();
		CommonData.player_online_info.Diamond = 10;
		STC_GAMECMD_USE_ITEM_ACCELERATE_T rst = new STC_GAMECMD_USE_ITEM_ACCELERATE_T();
		rst.nEventID4 = 7;
		rst.nTEType5 = 1;
		rst.nTime6 = 60;
		rst.bBuyFirst7 = 1;
		rst.nDiamond8 = 4;
		AccelerateWin.UseItemAccelerateRst(DataConvert.StructToByte(rst));

		BuildingTEUnit job = (BuildingTEUnit)BuildingManager.BuildingTeMap[7ul];
		Assert.InRange((int)job.nLeftTime2 - Now(), 39, 40);
		Assert.Equal((int)job.nLeftTime2, bm.BarrackObj.GetComponent<CityBuilding>().GetBuildingStateInfo().BuildEndTime);
		Assert.Equal(6u, CommonData.player_online_info.Diamond);
	}

	[Fact]
	public void BuyingAQueueChecksVipThenAsksThePrice()
	{
		STC_GAMECMD_BUILD_BUILDING_T full = new STC_GAMECMD_BUILD_BUILDING_T();
		full.nRst1 = -11;
		full.nExcelID4 = 4;
		bm.ReqBuidRst(DataConvert.StructToByte(full));
		CommonData.player_online_info.AddBuildNum = 1;
		GameObject lack = GameObject.Find("Building/LackBuildQueueWin");
		lack.SendMessage("BuyBuildQueue");
		Assert.Equal("Buying another build queue needs VIP 2.", WinText("LackVipWin"));

		CommonData.player_online_info.Vip = 2;
		bm.BuyBuildQueue();
		Assert.Equal("Buy a build queue for 200 diamonds?", PopConfirmWin.instance.text_label.text);

		CommonData.player_online_info.Diamond = 500;
		STC_GAMECMD_BUY_BUILD_QUEUE_T rst = new STC_GAMECMD_BUY_BUILD_QUEUE_T();
		rst.nBuildQueue2 = 3;
		rst.nDiamond3 = 200;
		bm.BuyBuildQueueRst(DataConvert.StructToByte(rst));
		Assert.Equal(300u, CommonData.player_online_info.Diamond);
		Assert.Equal(2u, CommonData.player_online_info.AddBuildNum);
		Assert.Equal("0/3", bm.BuildQueue_label.text);
		Assert.Equal("You now have 3 build queues.", WinText("PromptWin"));

		CommonData.player_online_info.AddBuildNum = 3;
		bm.BuyBuildQueue();
		Assert.Equal("You have all the build queues there are.", WinText("WarnWin"));
	}

	[Fact]
	public void PlotChangesItsResource()
	{
		LoadCity();
		CommonData.player_online_info.Diamond = 80;
		STC_GAMECMD_TRANSFER_RESOURCE_BUILDING_T rst = new STC_GAMECMD_TRANSFER_RESOURCE_BUILDING_T();
		rst.nAutoID2 = 1000;
		rst.nDstExcelID3 = 102;
		rst.nDiamond4 = 50;
		bm.ChangeResBuildingTypeRst(DataConvert.StructToByte(rst));

		Assert.Equal(102u, Plot(1000).excel_id);
		Assert.Equal(1, BuildingManager.GetBuildingNum(102));
		Assert.Equal(30u, CommonData.player_online_info.Diamond);
		Assert.Equal("The plot now yields another resource.", WinText("PromptWin"));
	}

	[Fact]
	public void EconomyComesFromTablesAndState()
	{
		LoadCity();
		// sawmill Lv1 10/min + castle Lv2 2/s
		Assert.Equal(130u, bm.CalResProduction(101));
		// sawmill 2000 + castle 8000 + warehouse Lv1 10000
		Assert.Equal(20000u, bm.CalResCapacity(101));
		Assert.Equal(1, BuildingManager.GetBuildingNum(EXCEL_ID.RES_MINT));
		Assert.Equal(9, bm.GetAllBuildingState().Count);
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
		bm.gameObject.SendMessage(button);
		Assert.NotNull(GameObject.Find(window));
	}

	[Fact]
	public void LevelGatedButtonsWarnBelowTheirLevel()
	{
		CommonData.player_online_info.Level = 9;
		bm.gameObject.SendMessage("OpenWC");
		Assert.Equal("This opens at player level 10.", WinText("WarnWin"));
		bm.OpenArenaWin();
		Assert.Equal("The arena opens at player level 15.", WinText("WarnWin"));
		Assert.Null(GameObject.Find("Arena/ArenaWin"));

		CommonData.player_online_info.Level = 15;
		bm.OpenArenaWin();
		bm.gameObject.SendMessage("OpenWC");
		Assert.NotNull(GameObject.Find("Arena/ArenaWin"));
		Assert.NotNull(GameObject.Find("BuriedTreasure/BTStageWin"));
	}

	[Theory]
	[InlineData(0u, "Recharge/FirstBuyWin")]
	[InlineData(100u, "Recharge/TotalBuyWin")]
	[InlineData(9000u, "Recharge/RechargeWinApple")]
	public void RechargeEventOpensByDiamondsBought(uint total, string window)
	{
		CommonData.player_online_info.TotalDiamond = total;
		bm.gameObject.SendMessage("OpenRechargeEvent");
		Assert.NotNull(GameObject.Find(window));
	}

	[Fact]
	public void KingdomStatusBuildPanelListsTheQueue()
	{
		LoadCity();
		bm.gameObject.SendMessage("OpenKingdomStatusBuildPanel");
		Engine.RunFrame(0f);
		KingdomStatusWin win = GameObject.Find("KingdomStatus/KingdomStatusWin").GetComponent<KingdomStatusWin>();
		Assert.True(win.build_panel.activeSelf);
		Assert.StartsWith("Barrack Lv2 00:01:", win.build_label.text);
	}
}
