/*
 * Exercises DefenseManager and the wall window end to end. WallReply supplies a two-entry
 * deployment, and OpenWall starts the game with it plus any extra reply lines. OpenWall then waits
 * for the start-up wall request to finish and opens the window through the city's wall object.
 * Tests click slots, the save button or the auto-accept checkbox by scene path and check both the
 * manager's maps and the labels. defense_soldier_map holds the committed deployment and
 * select_soldier_map the pending choice, and the two differ until a save reply arrives.
 */
using System.Collections;
using GAMECMD;
using UnityEngine;
using Xunit;

// The wall: the wall's window, its slots, saving and auto-accept, against the server stand-in
public class WallTests
{
	const string WIN = "CityWall/CityWallWin";
	/// <summary>
	/// Slots are children of this panel named Position followed by the slot number.
	/// </summary>
	const string PANEL = WIN + "/defense_panel";

	static ArmyDeploy Deploy(int row, int col, uint excel_id, uint num)
	{
		ArmyDeploy d = new ArmyDeploy();
		d.nRow1 = row;
		d.nCol2 = col;
		d.nExcelID3 = excel_id;
		// Every deployed unit is level 1 here.
		d.nLevel4 = 1;
		d.nNum5 = num;
		return d;
	}

	// The wall reply: auto-accept on, swordsmen 50 at row 0 col 1, archers 30 at row 1 col 2
	static string WallReply()
	{
		STC_GAMECMD_GET_WALL_T head = new STC_GAMECMD_GET_WALL_T();
		head.bAutoUseAssist3 = 1;
		head.nNum4 = 2;
		// Row 0 col 1 and row 1 col 2 show up as slots 1 and 5 in the window and in both of the
		// manager's maps.
		ArmyDeploy[] army = { Deploy(0, 1, 1, 50), Deploy(1, 2, 2, 30) };
		return TestGame.Reply(GAME_MSG.GAMECMD_GET_WALL, GAME_MSG.GAMECMD_GET_WALL, head, DataConvert.StructArrayToByte(army));
	}

	static string Rst(GAME_MSG code, object reply)
	{
		// For replies that are a result header with no trailing entries.
		return TestGame.Reply(code, code, reply);
	}

	// Starts the game and opens the wall as the player does, through the city's wall
	static void OpenWall(params string[] more)
	{
		// The wall reply always goes first, then the test's extra lines in order.
		string[] lines = new string[more.Length + 1];
		lines[0] = WallReply();
		more.CopyTo(lines, 1);
		TestGame.Start(lines);
		// the wall asked at the start has come, so only the window's own request is in flight
		Assert.True(TestGame.RunUntil(() => !LoadingManager.instance.IsLoading((int)GAME_MSG.GAMECMD_GET_WALL)));
		TestGame.Run("click BuildingManager/CityWallObj OpenCityWallWin");
		Assert.True(TestGame.RunUntil(() => GameObject.Find(WIN) != null));
	}

	static string Label(string path)
	{
		return Engine.FindPath(path).GetComponent<UILabel>().text;
	}

	[Fact]
	public void OpeningTheWallAsksForItsDeploymentAndShowsIt()
	{
		// A stray pending pick at slot 4 must be dropped when the window loads, leaving the
		// selection equal to the deployment.
		DefenseManager.Instance.select_soldier_map[4] = new ArmyUnit();
		OpenWall();
		Assert.Equal(new object[] { 1, 5 }, Sorted(DefenseManager.Instance.defense_soldier_map.Keys));
		Assert.Equal(new object[] { 1, 5 }, Sorted(DefenseManager.Instance.select_soldier_map.Keys));
		Assert.Equal(1, DefenseManager.Instance.auto_accept_assist);
		Assert.True(Engine.FindPath(WIN + "/auto_assist_check").GetComponent<UICheckbox>().isChecked);
		Assert.Equal("Archer", Label(PANEL + "/Position5/soldier_name"));
		Assert.Equal("30", Label(PANEL + "/Position5/soldier_num"));
		Assert.Equal("soldier2_1", Engine.FindPath(PANEL + "/Position5/soldier_icon").GetComponent<UISprite>().spriteName);
		// Slot 0 is empty, so its icon is hidden.
		Assert.False(Engine.FindPath(PANEL + "/Position0/soldier_icon").activeSelf);
	}

	static object[] Sorted(ICollection keys)
	{
		// Map keys come back in no fixed order; sorting the boxed ints lets them be compared with
		// an array.
		ArrayList list = new ArrayList(keys);
		list.Sort();
		return list.ToArray();
	}

	[Fact]
	public void AnEmptySlotPicksFromFreeSoldiersAndAFilledOneClearsWithoutSending()
	{
		OpenWall();
		// The stock is replaced by 80 swordsmen and 30 archers, both level 1, keyed as excel id
		// and level.
		SoldierManager.instance.SoldierMap.Clear();
		ArmyUnit swords = new ArmyUnit();
		swords.nExcelID1 = 1; swords.nLevel2 = 1; swords.nNum3 = 80;
		SoldierManager.instance.SoldierMap["1_1"] = swords;
		ArmyUnit archers = swords;
		archers.nExcelID1 = 2; archers.nNum3 = 30;
		SoldierManager.instance.SoldierMap["2_1"] = archers;

		TestGame.Run("click " + PANEL + "/Position0/icon_btn");
		// the archers all stand at slot 5 already; 30 of the 80 swordsmen are free
		Assert.Equal(1, Engine.FindPath(PANEL + "/select_grid").transform.childCount);
		Assert.Equal("Swordsman 30", Label(PANEL + "/select_grid/1_1"));
		// Picking fills slot 0 with all 30 free swordsmen.
		TestGame.Run("click " + PANEL + "/select_grid/1_1");
		Assert.Equal(30u, ((ArmyUnit)DefenseManager.Instance.select_soldier_map[0]).nNum3);
		Assert.Equal("30", Label(PANEL + "/Position0/soldier_num"));

		// Clicking a filled slot clears only the pending choice; the committed deployment stays,
		// and nothing is sent until saving.
		TestGame.Run("click " + PANEL + "/Position5/icon_btn");
		Assert.False(DefenseManager.Instance.select_soldier_map.Contains(5));
		Assert.True(DefenseManager.Instance.defense_soldier_map.Contains(5));
		Assert.Equal("", Label(PANEL + "/Position5/soldier_name"));
		Assert.Empty(TestGame.Requests(GAME_MSG.GAMECMD_CONFIG_WALL));
	}

	[Fact]
	public void SavingSendsTheSelectionAndTheReplyCommitsIt()
	{
		OpenWall(Rst(GAME_MSG.GAMECMD_CONFIG_WALL, new STC_GAMECMD_CONFIG_WALL_T()));
		// Clearing slot 1 before saving leaves only the archers at slot 5.
		TestGame.Run("click " + PANEL + "/Position1/icon_btn");
		TestGame.Run("click " + WIN + "/save_btn");
		CTS_GAMECMD_CONFIG_WALL_T sent = TestGame.Sent<CTS_GAMECMD_CONFIG_WALL_T>(GAME_MSG.GAMECMD_CONFIG_WALL);
		// The payload is counted in 20-byte entries, so a single entry means nSize4 is 20.
		ArmyDeploy[] army = DataConvert.ByteToStructArray<ArmyDeploy>(sent.nArmyData5, sent.nSize4 / 20);
		Assert.Equal(new object[] { 1, 2, 2u, 30u }, new object[] { army[0].nRow1, army[0].nCol2, army[0].nExcelID3, army[0].nNum5 });
		Assert.Single(army);
		// The success reply closes the window and commits the selection to defense_soldier_map.
		Assert.True(TestGame.RunUntil(() => GameObject.Find(WIN) == null));
		Assert.Equal(new object[] { 5 }, Sorted(DefenseManager.Instance.defense_soldier_map.Keys));
	}

	[Fact]
	public void ATooLargeDeploymentKeepsTheOldOneAndReloadsTheSoldiers()
	{
		STC_GAMECMD_CONFIG_WALL_T lack = new STC_GAMECMD_CONFIG_WALL_T();
		lack.nRst1 = (int)STC_GAMECMD_CONFIG_WALL_T.enum_rst.RST_ARMY_NOT_ENOUGH;
		STC_GAMECMD_GET_ARMY_T army = new STC_GAMECMD_GET_ARMY_T();
		army.nNum2 = 1;
		ArmyUnit swords = new ArmyUnit();
		swords.nExcelID1 = 1; swords.nLevel2 = 2; swords.nNum3 = 7;
		OpenWall(Rst(GAME_MSG.GAMECMD_CONFIG_WALL, lack),
			TestGame.Reply(GAME_MSG.GAMECMD_GET_ARMY, GAME_MSG.GAMECMD_GET_ARMY, army, swords));
		// RecallDefense sends an empty deployment with size 0, and the reply says the army is
		// short.
		DefenseManager.Instance.RecallDefense();
		Assert.Equal(0, TestGame.Sent<CTS_GAMECMD_CONFIG_WALL_T>(GAME_MSG.GAMECMD_CONFIG_WALL).nSize4);
		// After the failure the army is reloaded from the second reply: 7 swordsmen at level 2
		// under key 1_2, while the old two-slot deployment and the window stay.
		Assert.True(TestGame.RunUntil(() => SoldierManager.instance.SoldierMap.Contains("1_2")));
		Assert.Equal(7u, ((ArmyUnit)SoldierManager.instance.SoldierMap["1_2"]).nNum3);
		Assert.Equal(2, DefenseManager.Instance.defense_soldier_map.Count);
		Assert.NotNull(GameObject.Find(WIN));
	}

	[Fact]
	public void UntickingAutoAcceptSendsItAndTheReplyRefreshesTheWindow()
	{
		OpenWall(Rst(GAME_MSG.GAMECMD_ASSIST_DEFENDER_SET_AUTO_ASSIST, new STC_GAMECMD_ASSIST_DEFENDER_SET_AUTO_ASSIST_T()));
		UICheckbox check = Engine.FindPath(WIN + "/auto_assist_check").GetComponent<UICheckbox>();
		// Unticking alone sends the request with flag 0.
		check.isChecked = false;
		Assert.Equal(0, TestGame.Sent<CTS_GAMECMD_ASSIST_DEFENDER_SET_AUTO_ASSIST_T>(GAME_MSG.GAMECMD_ASSIST_DEFENDER_SET_AUTO_ASSIST).bAutoAssist3);
		Assert.True(TestGame.RunUntil(() => DefenseManager.Instance.auto_accept_assist == 0));
		Assert.False(check.isChecked);
		// The refresh after the reply must not send a second request.
		Assert.Single(TestGame.Requests(GAME_MSG.GAMECMD_ASSIST_DEFENDER_SET_AUTO_ASSIST));
	}

	[Fact]
	public void AskingWithMarchDetailOpensTheDeploymentInMarchDetailWin()
	{
		TestGame.Start(WallReply());
		// Passing true shows the deployment in MarchDetailWin as a defense combat, one line per
		// slot with its number, name and count, and leaves the wall window closed.
		DefenseManager.Instance.GetDefenseData(true);
		Assert.True(TestGame.RunUntil(() => GameObject.Find("March/MarchDetailWin") != null));
		Assert.Equal((uint)CMNCMD.COMBAT_TYPE.combat_type_defense, MarchDetailWin.combat_type);
		Assert.Equal("1 Swordsman 50\n5 Archer 30", Label("March/MarchDetailWin/army_label"));
		Assert.Null(GameObject.Find(WIN));
	}
}
