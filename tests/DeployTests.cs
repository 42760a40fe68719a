/*
 * Exercises SoldierDeployWin through each of its Initial…Data entry points after Start has loaded
 * a fixed player, skill, army and status set from queued replies. Open creates the window, lets
 * the caller configure it and runs one frame. Label, Own and Slot then read labels, the static
 * own_soldier_map (troops still free, keyed like "1_1" from excel ID and level) and
 * select_soldier_map (troops placed, by slot). Because those maps and StartBattleCallBack are
 * static, Start clears the callback and each test restarts the game. StartFight carries the path
 * past the battle start into a pushed fight and its result window.
 */
using System;
using System.Collections.Generic;
using CMNCMD;
using GAMECMD;
using UnityEngine;
using Xunit;

// The deploy window: opened as its callers open it, for a map target, a Victor Path stage
// and next to the wall, against the server stand-in
public class DeployTests
{
	const string WIN = "March/SoldierDeployWin";
	const string PANEL = WIN + "/deploy_panel";

	/// <summary>
	/// The level is fixed at 1, so SoldierManager keys come out as "1_1", "2_1" and "3_1".
	/// </summary>
	static ArmyUnit Unit(uint excel_id, uint num)
	{
		ArmyUnit u = new ArmyUnit();
		u.nExcelID1 = excel_id; u.nLevel2 = 1; u.nNum3 = num;
		return u;
	}

	/// <summary>
	/// Same layout as Unit, but for the wounded list that fills HurtSoldierMap.
	/// </summary>
	static HurtArmyUnit Hurt(uint excel_id, uint num)
	{
		HurtArmyUnit u = new HurtArmyUnit();
		u.nExcelID1 = excel_id; u.nLevel2 = 1; u.nNum3 = num;
		return u;
	}

	/// <summary>
	/// The excel ID doubles as the event ID, so the two statuses in Start get distinct event IDs.
	/// </summary>
	static StatusUnit Status(uint excel_id, uint left)
	{
		StatusUnit s = new StatusUnit();
		s.nEventID1 = excel_id; s.nExcelID2 = excel_id; s.nLeftTime3 = left;
		return s;
	}

	// At the start: a level-1 VIP-1 player (1000 gold, 50 diamonds) with the title skill at level 1 (command
	// 100 + 20), 150 swordsmen and 40 archers, 10 wounded swordsmen and 7 wounded cavalry, an
	// attack buff of 120 s and the protection given; then more reply lines
	static void Start(uint protect, params string[] more)
	{
		STC_GAMECMD_GET_CHAR_ATB_T atb = new STC_GAMECMD_GET_CHAR_ATB_T();
		atb.nAccountID2 = 5; atb.nLevel13 = 1; atb.nVip18 = 1;
		atb.nGold10 = 1000; atb.nDiamond11 = 50;
		STC_GAMECMD_GET_SKILL_T skills = new STC_GAMECMD_GET_SKILL_T();
		skills.nNum2 = 1;
		SkillUnit title = new SkillUnit();
		title.nExcelID1 = 100; title.nLevel2 = 1;
		STC_GAMECMD_GET_ARMY_T army = new STC_GAMECMD_GET_ARMY_T();
		army.nNum2 = 2; army.nHurtNum3 = 2;
		STC_GAMECMD_GET_STATUS_T status = new STC_GAMECMD_GET_STATUS_T();
		// Both status units are always appended. A zero protect counts only the first, the attack
		// buff, so no protection status is reported.
		status.nNum2 = protect > 0 ? 2 : 1;
		// The caller's extra lines are placed ahead of the start replies.
		List<string> lines = new List<string>(more);
		lines.Add(TestGame.Reply(GAME_MSG.GAMECMD_GET_CHAR_ATB, GAME_MSG.GAMECMD_GET_CHAR_ATB, atb));
		// The skill head counts one unit, the title skill at excel 100.
		lines.Add(TestGame.Reply(GAME_MSG.GAMECMD_GET_SKILL, GAME_MSG.GAMECMD_GET_SKILL, skills, title));
		// The army head counts two healthy and two wounded units, appended in that order after it.
		lines.Add(TestGame.Reply(GAME_MSG.GAMECMD_GET_ARMY, GAME_MSG.GAMECMD_GET_ARMY, army, Unit(1, 150), Unit(2, 40), Hurt(1, 10), Hurt(3, 7)));
		lines.Add(TestGame.Reply(GAME_MSG.GAMECMD_GET_STATUS, GAME_MSG.GAMECMD_GET_STATUS, status, Status((uint)GAMECMD.STATUS_TYPE.ATTACK_ENHANCE, 120), Status((uint)CMNCMD.STATUS_TYPE.protect, protect)));
		// Cleared because it is static and an earlier test may have set it.
		SoldierDeployWin.StartBattleCallBack = null;
		TestGame.Start(lines.ToArray());
		// Ready when both wounded kinds are in, the command addition is the title skill's 20, the
		// level is 1 and at least one status is known.
		Assert.True(TestGame.RunUntil(() => SoldierManager.instance.HurtSoldierMap.Count == 2 && U3dCmn.GetAddCom() == 20
			&& CommonData.player_online_info.Level == 1 && KingdomStatusManager.Instance.StatusMap.Count > 0));
	}

	// As the world map opens it for a plunder at (10,20)
	static SoldierDeployWin Open(Action<SoldierDeployWin> initial)
	{
		SoldierDeployWin win = SoldierDeployWin.OpenWindow().GetComponent<SoldierDeployWin>();
		initial(win);
		// One frame runs so the window has filled its labels and grids before the caller reads
		// them.
		TestGame.Run("frames 1");
		return win;
	}

	static SoldierDeployWin OpenMarch()
	{
		// ATTACK_WILDERNESS is the plunder command; the PvP test sees it sent as
		// combat_pvp_mode_loot.
		return Open(w => w.InitialMarchData(10, 20, (uint)COMMAND.ATTACK_WILDERNESS));
	}

	static string Label(string path)
	{
		return Engine.FindPath(path).GetComponent<UILabel>().text;
	}

	static uint Own(string key)
	{
		// Returns 0 once a kind is fully placed and its key has left the map.
		return SoldierDeployWin.own_soldier_map.Contains(key) ? ((ArmyUnit)SoldierDeployWin.own_soldier_map[key]).nNum3 : 0;
	}

	static uint Slot(int pos)
	{
		return ((ArmyUnit)SoldierDeployWin.select_soldier_map[pos]).nNum3;
	}

	[Fact]
	public void TheDeployTabShowsBuffsCommandAndCarryAndASlotTakesTroopsFromTheOwned()
	{
		Start(0);
		OpenMarch();
		// 120 is the base 100 plus the title skill's 20.
		Assert.Equal("120", Label(WIN + "/com_label"));
		Assert.StartsWith("0", Label(WIN + "/atk_status_label"));	// 02:00 or 01:59
		Assert.NotEqual("00:00", Label(WIN + "/atk_status_label"));
		Assert.Equal("00:00", Label(WIN + "/def_status_label"));
		Assert.False(Engine.FindPath(WIN + "/enemy_obj").activeSelf);

		// Clicking an empty slot opens a picker with one row per owned kind: swordsmen and
		// archers.
		TestGame.Run("click " + PANEL + "/Position0");
		Assert.Equal(2, Engine.FindPath(PANEL + "/select_grid").transform.childCount);
		TestGame.Run("click " + PANEL + "/select_grid/1_1");
		// a slot takes the command's 120 of the 150 swordsmen; each carries 10
		Assert.Equal(120u, Slot(0));
		Assert.Equal(30u, Own("1_1"));
		Assert.Equal("120", Label(PANEL + "/Position0/soldier_num"));
		// 120 × 10 = 1,200, shown with a thousands separator.
		Assert.Equal("Carry: 1,200", Label(WIN + "/transport_label"));

		// Clicking a filled slot empties it and returns its 120 to the owned pool, restoring 150.
		TestGame.Run("click " + PANEL + "/Position0");
		Assert.Empty(SoldierDeployWin.select_soldier_map);
		Assert.Equal(150u, Own("1_1"));
		Assert.Equal("", Label(PANEL + "/Position0/soldier_num"));
	}

	[Fact]
	public void MaxForceFillsTheSlotsStrongestFirstAndASavedFormationLoadsCutToWhatIsOwned()
	{
		Start(0);
		OpenMarch();
		TestGame.Run("click " + WIN + " MaxForce");
		// archers (ATK 25) first, then the swordsmen in slots of at most 120
		Assert.Equal(new uint[] { 40, 120, 30 }, new uint[] { Slot(0), Slot(1), Slot(2) });
		// Slot 0 holds excel 2, the archers.
		Assert.Equal(2u, ((ArmyUnit)SoldierDeployWin.select_soldier_map[0]).nExcelID1);
		// Everything owned was placed, so no free troops remain.
		Assert.Empty(SoldierDeployWin.own_soldier_map);

		TestGame.Run("click " + WIN + " OpenFormationWin");
		// Saves the current layout of 40 + 150 = 190.
		TestGame.Run("click March/ArmyFormationWin/save0");
		Assert.Equal("Formation 1: 190 soldiers", Label("March/ArmyFormationWin/formation_label").Split('\n')[0]);
		// Shrinks what is owned before loading: 100 swordsmen and no archers.
		SoldierManager.instance.SoldierMap["1_1"] = Unit(1, 100);
		SoldierManager.instance.SoldierMap.Remove("2_1");
		// Loading closes the formation window and reports the shortfall in a prompt.
		TestGame.Run("click March/ArmyFormationWin/load0");
		Assert.Null(GameObject.Find("March/ArmyFormationWin"));
		// no archers are left, and the 150 saved swordsmen are cut to the 100 owned
		Assert.Equal(new uint[] { 0, 100 }, new uint[] { Slot(0), Slot(1) + Slot(2) });
		Assert.StartsWith("Some troops", Label("PromptWin/Text"));
	}

	[Fact]
	public void APlunderSendsThePvpMarchAndItsReplyAsksForTheArmyAndTheMarches()
	{
		STC_GAMECMD_GET_ATTACK_MARCH_STATUS_T marches = new STC_GAMECMD_GET_ATTACK_MARCH_STATUS_T();
		marches.nNum2 = 1;
		AttackMarchStatus march = new AttackMarchStatus();
		// Event ID 77 is what MarchMap is checked for at the end.
		march.nEventID1 = 77; march.nPosX3 = 10; march.nPosY4 = 20; march.nLeftTime5 = 65;
		Start(0, TestGame.Reply(GAME_MSG.GAMECMD_START_COMBAT_PVP, GAME_MSG.GAMECMD_START_COMBAT_PVP, new STC_GAMECMD_START_COMBAT_PVP_T()),
			TestGame.Reply(GAME_MSG.GAMECMD_GET_ATTACK_MARCH_STATUS, GAME_MSG.GAMECMD_GET_ATTACK_MARCH_STATUS, marches, march));
		bool called = false;
		SoldierDeployWin.StartBattleCallBack = () => called = true;
		OpenMarch();
		// With nothing placed, the start is refused with a warning and no request goes out.
		TestGame.Run("click " + WIN + " StartBattle");
		Assert.Equal("Pick some troops first.", Label("WarnWin/Text"));
		Assert.Empty(TestGame.Requests(GAME_MSG.GAMECMD_START_COMBAT_PVP));

		TestGame.Run("click " + WIN + " MaxForce");
		TestGame.Run("click " + WIN + " StartBattle");
		CTS_GAMECMD_START_COMBAT_PVP_T sent = TestGame.Sent<CTS_GAMECMD_START_COMBAT_PVP_T>(GAME_MSG.GAMECMD_START_COMBAT_PVP);
		// Boxed values of each field's own type are compared. The coordinates are the 10,20 given
		// to InitialMarchData.
		Assert.Equal(new object[] { 10u, 20u, (uint)PVP_TYPE.combat_pvp_mode_loot, 60 }, new object[] { sent.nPosX3, sent.nPosY4, sent.nMode5, sent.nSize6 });
		// Once the request is sent, the callback has run and the window has closed.
		Assert.True(called);
		Assert.Null(GameObject.Find(WIN));
		// asked at the start and again after the march went out
		Assert.True(TestGame.RunUntil(() => TestGame.Requests(GAME_MSG.GAMECMD_GET_ATTACK_MARCH_STATUS).Count == 2));
		// The army is also asked twice: once at the start and once after the march reply.
		Assert.Equal(2, TestGame.Requests(GAME_MSG.GAMECMD_GET_ARMY).Count);
		Assert.True(MarchManager.instance.MarchMap.Contains(77UL));
	}

	[Fact]
	public void AProtectedPlayerIsAskedBeforeAttackingAPlayer()
	{
		// 3600 s of protection makes the window ask before a player target is attacked.
		Start(3600);
		OpenMarch();
		TestGame.Run("click " + WIN + " MaxForce");
		TestGame.Run("click " + WIN + " StartBattle");
		Assert.Equal("Attacking ends your protection. Attack anyway?", Label("PopConfirmWin/text_label"));
		// Ten frames pass without a click and nothing is sent; only ok sends the march.
		TestGame.Run("frames 10");
		Assert.Empty(TestGame.Requests(GAME_MSG.GAMECMD_START_COMBAT_PVP));
		TestGame.Run("click PopConfirmWin/ok_btn");
		Assert.Equal(20u, TestGame.Sent<CTS_GAMECMD_START_COMBAT_PVP_T>(GAME_MSG.GAMECMD_START_COMBAT_PVP).nPosY4);
	}

	[Fact]
	public void AVictorPathStageShowsItsEnemyAndStartsThroughVPManager()
	{
		Start(3600);
		// Stage 1, level 2 opens the enemy panel, and the march object moves to a set position.
		SoldierDeployWin win = Open(w => w.InitialVPData(1, 2, (uint)COMMAND.BATTLE_VP_STATUS));
		Assert.True(Engine.FindPath(WIN + "/enemy_obj").activeSelf);
		Assert.Equal(new Vector3(113, -144, 0), win.march_obj.transform.localPosition);
		win.OpenVPTroopsDetailWin();
		// ATK 25 of the archers with the stage's 30 % more
		Assert.Equal("0,1 Archer 60 32.5 12.0", Label("BuriedTreasure/BTLevelTroopWin/army_label").Split('\n')[1]);

		TestGame.Run("click " + WIN + " MaxForce");
		TestGame.Run("click " + WIN + " StartBattle");	// no player is attacked: no question
		CTS_GAMECMD_START_COMBAT_VICTORPATH_T sent = TestGame.Sent<CTS_GAMECMD_START_COMBAT_VICTORPATH_T>(GAME_MSG.GAMECMD_START_COMBAT_VICTORPATH);
		Assert.Equal(new uint[] { 1, 2 }, new uint[] { sent.nStage3, sent.nLevel4 });
	}

	[Fact]
	public void EachCombatTypeSendsItsOwnRequest()
	{
		Start(0);
		// One placed row for the two entries that take a preset. Those arrive with
		// select_soldier_map already filled.
		ArmyDeploy[] preset = { new ArmyDeploy() };
		preset[0].nRow1 = 1; preset[0].nExcelID3 = 1; preset[0].nLevel4 = 1; preset[0].nNum5 = 5;
		// Each pair is an entry point and the request code its StartBattle must send.
		var cases = new List<(Action<SoldierDeployWin>, GAME_MSG)>
		{
			(w => w.InitialSiegeData(1, 2, (uint)COMMAND.OCCUPY_CASTLE), GAME_MSG.GAMECMD_START_COMBAT_PVP),
			(w => w.InitialRescueData(1, 2, 9, (uint)COMMAND.ASSIST_RESCUE_CASTLE), GAME_MSG.GAMECMD_START_COMBAT_RESCUE),
			(w => w.InitialBeatBackSiegeData(1, 2, (uint)COMMAND.COUNTER_OCCUPY), GAME_MSG.GAMECMD_START_COMBAT_COUNTER),
			(w => w.InitialMarchData(1, 2, (uint)COMMAND.ATTACK_RESOURCE), GAME_MSG.GAMECMD_START_COMBAT_WORLDRES),
			(w => w.InitialWCData(3, (uint)COMMAND.BATTLE_WC_STATUS), GAME_MSG.GAMECMD_START_COMBAT_WORLDCONQUEST),
			(w => w.InitialGuildInstanceData(3, (uint)COMMAND.BATTLE_GUILD_INSTANCE), GAME_MSG.GAMECMD_START_COMBAT_GUILDWAR),
			(w => w.InitialBTData((uint)COMMAND.DEPLOY_ARMY, preset), GAME_MSG.GAMECMD_BURIED_TREASURE_CONFIG_ARMY),
			(w => w.InitialMarchData(1, 2, (uint)COMMAND.HOLY_CITY_ATTACK), GAME_MSG.GAMECMD_START_COMBAT_CUP_WAR),
			(w => w.InitialMarchData(1, 2, (uint)COMMAND.ATTACK_CRYSTAL), GAME_MSG.GAMECMD_START_COMBAT_DIAMOND_ORE),
			(w => w.InitialAssistData(1, 2, 9, (uint)COMMAND.HOLYGRAIL_WAR_RESCUE), GAME_MSG.GAMECMD_START_COMBAT_ASSIST_DEFENDER),
			(w => w.InitialAllianceCrystalAttackData(4, (uint)COMMAND.ALLIANCE_CRYSTAL_ATTACK_THE_CAVE), GAME_MSG.GAMECMD_START_COMBAT_GLOBAL_MINE),
			(w => w.InitialAllianceCrystalDeployData(4, 2, (uint)COMMAND.ALLIANCE_CRYSTAL_DEFEND_CAVE, preset), GAME_MSG.GAMECMD_DEFEND_GLOBAL_MINE),
			(w => w.InitialDragonData(1, 2, (uint)COMMAND.DRAGON_ATTACK_CITY), GAME_MSG.GAMECMD_START_COMBAT_WORLD_BOSS),
		};
		foreach (var c in cases)
		{
			SoldierDeployWin win = Open(c.Item1);
			// Entries without a preset have no troops placed, and StartBattle would only warn, so
			// MaxForce fills them first.
			if (SoldierDeployWin.select_soldier_map.Count == 0)
				win.MaxForce();
			win.StartBattle();
			// The request code is the assert message, so a failure names the case.
			Assert.True(TestGame.RunUntil(() => TestGame.Requests(c.Item2).Count > 0), c.Item2.ToString());
			// A frame runs before the next case opens its window.
			TestGame.Run("frames 1");
		}
		// Siege is the only case here that sends the PVP request, so its mode is occupy.
		Assert.Equal((uint)PVP_TYPE.combat_pvp_mode_occupy, TestGame.Sent<CTS_GAMECMD_START_COMBAT_PVP_T>(GAME_MSG.GAMECMD_START_COMBAT_PVP).nMode5);
		Assert.Equal(9UL, TestGame.Sent<CTS_GAMECMD_START_COMBAT_RESCUE_T>(GAME_MSG.GAMECMD_START_COMBAT_RESCUE).nObjID5);
		CTS_GAMECMD_BURIED_TREASURE_CONFIG_ARMY_T bt = TestGame.Sent<CTS_GAMECMD_BURIED_TREASURE_CONFIG_ARMY_T>(GAME_MSG.GAMECMD_BURIED_TREASURE_CONFIG_ARMY);
		// Row 1 and count 5 of the preset come back unpacked from the ArmyBuff4 bytes.
		Assert.Equal(new object[] { 1, 5u }, new object[] { DataConvert.ByteToStruct<ArmyDeploy>(bt.ArmyBuff4).nRow1, DataConvert.ByteToStruct<ArmyDeploy>(bt.ArmyBuff4).nNum5 });
		// Position 2 is the second argument of InitialAllianceCrystalDeployData.
		Assert.Equal(2u, TestGame.Sent<CTS_GAMECMD_DEFEND_GLOBAL_MINE_T>(GAME_MSG.GAMECMD_DEFEND_GLOBAL_MINE).nPosition4);
	}

	[Fact]
	public void TheSituationTabListsTheTeamTheCaveTheWallAssistsSiegesCollectionsAndMarches()
	{
		STC_GAMECMD_GET_BURIED_TREASURE_STATUS_T bt = new STC_GAMECMD_GET_BURIED_TREASURE_STATUS_T();
		bt.nInstanceStatus9 = (uint)BATTLE_STATUS.BATTLE_STATUS_ATTACK;
		STC_GAMECMD_DEFEND_GLOBAL_MINE_T cave = new STC_GAMECMD_DEFEND_GLOBAL_MINE_T();
		cave.nID2 = 4;
		STC_GAMECMD_GET_SENT_ASSIST_DEFENDER_T assists = new STC_GAMECMD_GET_SENT_ASSIST_DEFENDER_T();
		assists.nNum2 = 1;
		SentAssistDefender assist = new SentAssistDefender();
		assist.nID2 = 3; assist.szName4 = System.Text.Encoding.UTF8.GetBytes("Ann"); assist.nPosX5 = 7; assist.nPosY6 = 8;
		STC_GAMECMD_CITY_OCCUPY_GET_SELF_OCCUPY_T sieges = new STC_GAMECMD_CITY_OCCUPY_GET_SELF_OCCUPY_T();
		sieges.nNum3 = 1;
		SelfOccupy siege = new SelfOccupy();
		siege.nCharID1 = 6; siege.szName3 = System.Text.Encoding.UTF8.GetBytes("Bob"); siege.nPosX4 = 1; siege.nPosY5 = 2; siege.nLeftTime11 = 3600;
		STC_GAMECMD_GET_COLLECT_MARCH_STATUS_T collects = new STC_GAMECMD_GET_COLLECT_MARCH_STATUS_T();
		collects.nNum2 = 1;
		CollectMarchStatus collect = new CollectMarchStatus();
		collect.nEventID1 = 2; collect.nPosX4 = 4; collect.nPosY5 = 5; collect.nLeftTime6 = 30;
		STC_GAMECMD_GET_ATTACK_MARCH_STATUS_T marches = new STC_GAMECMD_GET_ATTACK_MARCH_STATUS_T();
		marches.nNum2 = 1;
		AttackMarchStatus march = new AttackMarchStatus();
		march.nEventID1 = 1; march.nPosX3 = 10; march.nPosY4 = 20; march.nLeftTime5 = 65;
		Start(0, TestGame.Reply("*", GAME_MSG.GAMECMD_GET_BURIED_TREASURE_STATUS, bt),
			TestGame.Reply("*", GAME_MSG.GAMECMD_DEFEND_GLOBAL_MINE, cave),
			TestGame.Reply(GAME_MSG.GAMECMD_GET_SENT_ASSIST_DEFENDER, GAME_MSG.GAMECMD_GET_SENT_ASSIST_DEFENDER, assists, assist),
			TestGame.Reply(GAME_MSG.GAMECMD_CITY_OCCUPY_GET_SELF_OCCUPY, GAME_MSG.GAMECMD_CITY_OCCUPY_GET_SELF_OCCUPY, sieges, siege),
			TestGame.Reply(GAME_MSG.GAMECMD_GET_COLLECT_MARCH_STATUS, GAME_MSG.GAMECMD_GET_COLLECT_MARCH_STATUS, collects, collect),
			TestGame.Reply(GAME_MSG.GAMECMD_GET_ATTACK_MARCH_STATUS, GAME_MSG.GAMECMD_GET_ATTACK_MARCH_STATUS, marches, march),
			TestGame.Reply(GAME_MSG.GAMECMD_CONFIG_WALL, GAME_MSG.GAMECMD_CONFIG_WALL, new STC_GAMECMD_CONFIG_WALL_T()));
		// Waits until every source the situation tab lists is filled.
		Assert.True(TestGame.RunUntil(() => MarchManager.instance.MarchMap.Count == 1 && MarchManager.instance.CollectMap.Count == 1
			&& MarchManager.instance.SentAssistMap.Count == 1 && MarchManager.instance.SiegeMap.Count == 1 && AllianceCrystalManager.Instance.occupy_cave_id == 4));
		OpenMarch();
		// The march and treat icons are on because marches and wounded troops exist.
		Assert.True(Engine.FindPath(WIN + "/march_icon").activeSelf);
		Assert.True(Engine.FindPath(WIN + "/treat_icon").activeSelf);
		TestGame.Run("check " + WIN + "/situation_tab");
		Assert.Equal("Marches: 3/3", Label(WIN + "/march_label"));
		// the wall's troops are listed once the wall saves them
		DefenseManager.Instance.select_soldier_map[0] = Unit(1, 80);
		DefenseManager.Instance.SaveDefense();
		// Seven rows: treasure team, cave, wall, assist, siege, gathering and march.
		Assert.True(TestGame.RunUntil(() => Engine.FindPath(WIN + "/situation_grid").transform.childCount == 7));
		string[] rows = new string[7];
		for (int i = 0; i < 7; i++)
			rows[i] = Label(WIN + "/situation_grid/item0" + i + "/info_label");
		// Times are shown as hh:mm:ss: 3600 → 01:00:00, 30 → 00:00:30, 65 → 00:01:05.
		Assert.Equal(new string[] { "Treasure team", "Defending cave 4", "Wall defence: 80 soldiers", "Assisting Ann at (7,8)",
			"Occupying Bob's city at (1,2) 01:00:00", "Gathering at (4,5) 00:00:30", "March to (10,20) 00:01:05" }, rows);
	}

	[Fact]
	public void TheWallAskedAtTheStartIsARowOfTheSituationTab()
	{
		// Cleared first because DefenseManager.Instance keeps its map across tests.
		DefenseManager.Instance.defense_soldier_map.Clear();
		STC_GAMECMD_GET_WALL_T wall = new STC_GAMECMD_GET_WALL_T();
		wall.nNum4 = 1;
		ArmyDeploy archers = new ArmyDeploy();
		archers.nExcelID3 = 2; archers.nLevel4 = 1; archers.nNum5 = 40;
		Start(0, TestGame.Reply(GAME_MSG.GAMECMD_GET_WALL, GAME_MSG.GAMECMD_GET_WALL, wall, archers));
		Assert.True(TestGame.RunUntil(() => DefenseManager.Instance.defense_soldier_map.Count == 1));
		// The wall reply fills the map without opening the wall window.
		Assert.Null(GameObject.Find("CityWall/CityWallWin"));
		OpenMarch();
		TestGame.Run("check " + WIN + "/situation_tab");
		// With no other situation, the wall is the first row, item00.
		Assert.Equal("Wall defence: 40 soldiers", Label(WIN + "/situation_grid/item00/info_label"));
	}

	[Fact]
	public void TheTreatTabHealsTheCountsEnteredWithGoldOrDiamonds()
	{
		STC_GAMECMD_HEAL_ARMY_T healed = new STC_GAMECMD_HEAL_ARMY_T();
		// The reply reports 7 cavalry (excel 3, level 1) healed for 56 gold.
		healed.nExcelID2 = 3; healed.nLevel3 = 1; healed.nNum4 = 7; healed.nGold6 = 56;
		Start(0, TestGame.Reply(GAME_MSG.GAMECMD_HEAL_ARMY, GAME_MSG.GAMECMD_HEAL_ARMY, healed));
		OpenMarch();
		TestGame.Run("check " + WIN + "/treat_tab");
		const string GRID = WIN + "/treat_grid/";
		// Cavalry lists before swordsmen. Each row starts at its full wounded count, so the totals
		// cover all 17.
		Assert.Equal(new string[] { "Cavalry", "Swordsman" }, new string[] { Label(GRID + "item00/name_label"), Label(GRID + "item01/name_label") });
		// gold 7 x 8 + 10 x 5; diamonds ceil(7 x 0.2) + ceil(10 x 0.1)
		Assert.Equal(new string[] { "106", "3", "50", "1,000" }, new string[] { Label(WIN + "/gold_treat_label"), Label(WIN + "/diamond_treat_label"), Label(WIN + "/diamond_label"), Label(WIN + "/gold_label") });

		// Text that is not a number counts as 0 in the swordsman row, leaving only the cavalry's 7
		// × 8 = 56.
		TestGame.Run("type " + GRID + "item01/treat_input abc");
		TestGame.Run("click " + WIN + " RefreshTreaGoldAndDiamond");
		Assert.Equal("56", Label(WIN + "/gold_treat_label"));
		TestGame.Run("click " + WIN + " GoldTreatSoldier");
		CTS_GAMECMD_HEAL_ARMY_T sent = TestGame.Sent<CTS_GAMECMD_HEAL_ARMY_T>(GAME_MSG.GAMECMD_HEAL_ARMY);
		Assert.Equal(new object[] { 3u, 7u, (byte)0 }, new object[] { sent.nExcelID3, sent.nNum5, sent.bUseDiamond6 });
		// 1000 − 56 = 944 once the reply is applied. The 7 healed join SoldierMap under "3_1", and
		// the cavalry row leaves the grid, so swordsmen move up to item00.
		Assert.True(TestGame.RunUntil(() => CommonData.player_online_info.Gold == 944));
		// Only one heal request goes out; the row set to 0 sends none.
		Assert.Single(TestGame.Requests(GAME_MSG.GAMECMD_HEAL_ARMY));
		Assert.Equal(7u, ((ArmyUnit)SoldierManager.instance.SoldierMap["3_1"]).nNum3);
		Assert.Equal("Swordsman", Label(GRID + "item00/name_label"));

		// Entering 4 in the remaining swordsman row and healing with diamonds sends excel 1, 4
		// soldiers and flag 1.
		TestGame.Run("type " + GRID + "item00/treat_input 4");
		TestGame.Run("click " + WIN + " DiamondTreatSoldier");
		Assert.True(TestGame.RunUntil(() => TestGame.Requests(GAME_MSG.GAMECMD_HEAL_ARMY).Count == 2));
		sent = TestGame.Sent<CTS_GAMECMD_HEAL_ARMY_T>(GAME_MSG.GAMECMD_HEAL_ARMY);
		Assert.Equal(new object[] { 1u, 4u, (byte)1 }, new object[] { sent.nExcelID3, sent.nNum5, sent.bUseDiamond6 });
	}

	[Fact]
	public void ARefusedMarchIsShownAndHealingWithoutDiamondsOpensTheRecharge()
	{
		STC_GAMECMD_START_COMBAT_PVP_T refused = new STC_GAMECMD_START_COMBAT_PVP_T();
		// The refusal code is shown as is in the warning text.
		refused.nRst1 = -4;
		STC_GAMECMD_HEAL_ARMY_T poor = new STC_GAMECMD_HEAL_ARMY_T();
		poor.nRst1 = (int)STC_GAMECMD_HEAL_ARMY_T.enum_rst.RST_DIAMOND;
		Start(0, TestGame.Reply(GAME_MSG.GAMECMD_START_COMBAT_PVP, GAME_MSG.GAMECMD_START_COMBAT_PVP, refused),
			TestGame.Reply(GAME_MSG.GAMECMD_HEAL_ARMY, GAME_MSG.GAMECMD_HEAL_ARMY, poor));
		OpenMarch().MaxForce();
		TestGame.Run("click " + WIN + " StartBattle");
		Assert.True(TestGame.RunUntil(() => GameObject.Find("WarnWin") != null));
		Assert.Equal("The march failed (-4).", Label("WarnWin/Text"));
		// A refused march does not ask for marches again, so only the start's request exists.
		Assert.Single(TestGame.Requests(GAME_MSG.GAMECMD_GET_ATTACK_MARCH_STATUS));

		OpenMarch();
		TestGame.Run("check " + WIN + "/treat_tab");
		// The RST_DIAMOND reply opens the recharge prompt and leaves the wounded and the 50
		// diamonds unchanged.
		TestGame.Run("click " + WIN + " DiamondTreatSoldier");
		Assert.True(TestGame.RunUntil(() => GameObject.Find("RechargePromptWin") != null));
		Assert.Equal(2, SoldierManager.instance.HurtSoldierMap.Count);
		Assert.Equal(50u, CommonData.player_online_info.Diamond);
	}

	[Fact]
	public void ARefusedGuildStageStartIsShown()
	{
		// The guild start reply is only a four-byte result, −10.
		Start(0, TestGame.Reply(GAME_MSG.GAMECMD_START_COMBAT_GUILDWAR, GAME_MSG.GAMECMD_START_COMBAT_GUILDWAR, BitConverter.GetBytes(-10)));
		Open(w => w.InitialGuildInstanceData(3, (uint)COMMAND.BATTLE_GUILD_INSTANCE)).MaxForce();
		TestGame.Run("click " + WIN + " StartBattle");
		Assert.True(TestGame.RunUntil(() => GameObject.Find("WarnWin") != null));
		Assert.Equal("The march failed (-10).", Label("WarnWin/Text"));
	}

	// The start's reply (nRst1 0 and the rest of its struct), then the fight that the server pushes
	// after it, won by account 77
	static void StartFight(GAME_MSG start, GAME_MSG result, byte[] head, Action<SoldierDeployWin> initial)
	{
		// The second line answers the same start code with the result code and its fight log from
		// BattleTests.Log(1).
		Start(0, TestGame.Reply(start, start, new byte[16]), TestGame.Reply(start, result, head, BattleTests.Log(1)));
		// Set after Start, so the player matches the winner in the log.
		CommonData.player_online_info.AccountID = 77;
		Open(initial).MaxForce();
		TestGame.Run("click " + WIN + " StartBattle");
		Assert.True(TestGame.RunUntil(() => GameObject.Find("Battle/BattleScene") != null));
		// Skipping ends the fight at once so its result window opens.
		TestGame.Run("click Battle/BattleScene SkipBattle");
	}

	[Fact]
	public void AWorldConquestStartPlaysThePushedFightToItsResultWindow()
	{
		// Reset to 1 so the assert shows the result raising it to the started stage 3.
		WCManager.instance.wc_status.nMaxStage2 = 1;
		StartFight(GAME_MSG.GAMECMD_START_COMBAT_WORLDCONQUEST, GAME_MSG.GAMECMD_COMBAT_RESULT_WORLDCONQUEST,
			TestGame.Bytes(new STC_GAMECMD_COMBAT_RESULT_WORLDCONQUEST_T()), w => w.InitialWCData(3, (uint)COMMAND.BATTLE_WC_STATUS));
		Assert.NotNull(GameObject.Find("WC/WCBattleResultWin"));
		Assert.Equal(3u, WCManager.instance.wc_status.nMaxStage2);
	}

	[Fact]
	public void AGuildFightsResultWindowShowsTheStageThatWasStarted()
	{
		StartFight(GAME_MSG.GAMECMD_START_COMBAT_GUILDWAR, GAME_MSG.GAMECMD_COMBAT_RESULT_GUILDWAR, new byte[0],
			w => w.InitialGuildInstanceData(3, (uint)COMMAND.BATTLE_GUILD_INSTANCE));
		// The log window opened for the started stage 3 shows 30 in dev_label.
		Assert.Equal("30", Engine.FindPath("GuildInstance/GIBattleLogWin").GetComponent<GIBattleLogWin>().dev_label.text);
	}
}
