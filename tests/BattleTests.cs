/*
 * Tests battles from the combat log up to the result windows. Log builds a combat log from packed
 * structs: the player, account 77, attacks one defender unit of five. Combat decodes that log
 * directly. BattleLogicManager is tested without the game running, both one tick on the client
 * grid and a whole server-side fight from bytes. The other tests start the game through TestGame
 * with scripted replies, or call the manager result handlers directly. They then run frames or
 * skip the battle and check which window, sound or follow-up request results.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GAMECMD;
using UnityEngine;
using Xunit;

public class BattleTests
{
	// A unit of a combat log in grid slot (row slot/3, column slot%3), level 1
	static CombatLogArmyUnit Unit(uint slot, uint type, uint num, float atk, float def)
	{
		CombatLogArmyUnit unit = new CombatLogArmyUnit();
		// Slot 1 gives row 0 and column 1, which is why the defender appears in EnemyObjs[0,1] and
		// decodes with nCol2 = 1.
		unit.nRow1 = slot / 3;
		unit.nCol2 = slot % 3;
		unit.nExcelID3 = type;
		unit.nLevel4 = 1;
		unit.fAtk5 = atk;
		unit.fDef6 = def;
		unit.nNum7 = num;
		return unit;
	}

	static byte[] Concat(params byte[][] parts)
	{
		List<byte> all = new List<byte>();
		foreach (byte[] part in parts)
			all.AddRange(part);
		return all.ToArray();
	}

	// The player (account 77) attacks with a swordsman that kills the savages' five in one blow
	internal static byte[] Log(uint result)
	{
		CombatLog log = new CombatLog();
		log.nRand1 = 7;
		log.bAttackerFirst2 = 1;
		log.nCombatType3 = (uint)CMNCMD.COMBAT_TYPE.combat_type_victor_path;
		log.nCombatResult4 = result;
		log.AttackerAccountID5 = 77;
		log.AttackerName9 = Encoding.UTF8.GetBytes("Lord");
		log.DefenderName18 = Encoding.UTF8.GetBytes("Savage");
		// Each count must match the units packed after the log: one attacker unit, one defender
		// unit and one loot entry.
		log.nAttackerUnitNum35 = 1;
		log.nDefenderUnitNum36 = 1;
		log.nLootNum37 = 1;
		LootUnit loot = new LootUnit();
		// The order is attacker units, defender units, then loot. The attacker has 10 of type 1
		// with attack 10; the defender has 5 of type 2 with attack 1 and defence 10. A result of 1
		// leads to the win windows and 2 to the lose windows in the tests below.
		return Concat(TestGame.Bytes(log), TestGame.Bytes(Unit(0, 1, 10, 10, 10)), TestGame.Bytes(Unit(1, 2, 5, 1, 10)), TestGame.Bytes(loot));
	}

	static CombatData Combat(uint result)
	{
		// Decodes the log without any network.
		return BattleManager.Instance.CombatDataConvert(Log(result));
	}

	static T Win<T>(string path) where T : Component
	{
		return GameObject.Find(path).GetComponent<T>();
	}

	/// <summary>
	/// Account 77 and the name "Lord" match the log's attacker, so the player is on the attacking
	/// side.
	/// </summary>
	static void StartAs77()
	{
		TestGame.Start();
		CommonData.player_online_info.AccountID = 77;
		CommonData.player_online_info.CharName = "Lord";
	}

	// Frames until done, without waiting for the network
	static bool Play(Func<bool> done)
	{
		// At most 3000 frames of 0.1 s, which is 300 s of game time. The final check is the
		// result, so a condition never met returns false.
		for (int i = 0; i < 3000 && !done(); i++)
			Engine.RunFrame(0.1f);
		return done();
	}

	[Fact]
	public void CombatDataConvertDecodesALogAndRefusesAWrongLength()
	{
		CombatData data = Combat(1);
		Assert.Equal("Lord", data.AttackerName);
		Assert.Equal("Savage", data.DefenderName);
		Assert.Equal(77ul, data.AttackerAccountID);
		Assert.Equal(10u, data.AttackArmyArray[0].nNum7);
		Assert.Equal(1u, data.DefenderArmyArray[0].nCol2);
		Assert.Single(data.LootArray);
		// One extra byte makes the length wrong. The result then has null arrays rather than an
		// exception, and callers test AttackArmyArray for this.
		Assert.Null(BattleManager.Instance.CombatDataConvert(Concat(Log(1), new byte[1])).AttackArmyArray);
	}

	/// <summary>
	/// PosX is the row and PosY the column. Num and OriginalNum start equal, as for a fresh unit.
	/// </summary>
	static BattleMatrixData Cell(bool attack, int row, int col, int type, int num, float atk, float def)
	{
		BattleMatrixData cell = new BattleMatrixData();
		cell.Attack = attack;
		cell.PosX = row;
		cell.PosY = col;
		cell.SoldierID = type;
		cell.SoldierLevel = 1;
		cell.Num = cell.OriginalNum = num;
		cell.Atk = atk;
		cell.Def = def;
		return cell;
	}

	[Fact]
	public void AnArcherHitsTheFrontUnitOfEachColumnWithCountersAndCarriedHurt()
	{
		// Archers (2) get a rate of 1.5 against cavalry (3).
		SoldierCounterData archer_vs_cavalry = new SoldierCounterData();
		archer_vs_cavalry.SoldierID1 = 2;
		archer_vs_cavalry.CounterSoldierID2 = 3;
		archer_vs_cavalry.CounterRate3 = 1.5f;
		BattleLogicManager logic = new BattleLogicManager();
		BattleTickData tick = null;
		logic.ShowAnimationCallBack = t => tick = t;
		// Kept so that the hurt carried after the hit can be read from the cell itself.
		BattleMatrixData front = Cell(false, 0, 0, 1, 5, 1, 30);
		logic.InitialData(new BattleMatrixData[] { Cell(true, 0, 0, 2, 10, 10, 10) },
			new BattleMatrixData[] { front, Cell(false, 1, 0, 1, 5, 1, 30), Cell(false, 1, 2, 3, 5, 1, 30) },
			new List<SoldierCounterData> { archer_vs_cavalry }, 3, true);

		// The first tick does not end the fight, since defenders remain.
		Assert.False(logic.Tick());
		Assert.Equal(2, tick.DefenseData.Length);
		BattleResultData hit = tick.DefenseData[0], countered = tick.DefenseData[1];
		// Only the front unit of each column with units is hit: row 0 in column 0, and row 1 in
		// column 2, whose row 0 is empty. Column 1 is empty. The numbers agree with 10 archers ×
		// attack 10 = 100 damage: at defence 30 that kills 3 of 5, leaves 2, and carries 10 in
		// front.Hurt.
		Assert.Equal(new int[] { 0, 0, 100, 2 }, new int[] { hit.PosX, hit.PosY, hit.Hurt, hit.Num });
		Assert.Equal(10f, front.Hurt);
		// The cavalry takes 100 × 1.5 = 150, which at defence 30 kills all 5.
		Assert.Equal(new int[] { 1, 2, 150, 0 }, new int[] { countered.PosX, countered.PosY, countered.Hurt, countered.Num });
		Assert.False(hit.Miss || hit.Crit);
	}

	/// <summary>
	/// The head gives the unit counts, but exactly two units always follow it. A head that says 1 +
	/// 2 then asks for more units than the bytes hold.
	/// </summary>
	static byte[] ServerFight(float attacker_atk, int attack_num, int defense_num)
	{
		ServerBattleParam param = new ServerBattleParam();
		param.RandomSeed1 = 5;
		param.AttackFirst2 = 1;
		param.AttackNum11 = attack_num;
		param.DefenseNum12 = defense_num;
		ServerBattleMatrixData unit = new ServerBattleMatrixData();
		unit.SoldierID3 = 1;
		unit.SoldierLevel4 = 1;
		unit.Atk5 = attacker_atk;
		unit.Def6 = 10;
		unit.Num7 = 5;
		return Concat(TestGame.Bytes(param), TestGame.Bytes(unit), TestGame.Bytes(unit));
	}

	[Fact]
	public void ServerDataGivesTheFightsResultBytesOrAnErrorCode()
	{
		// Four zeroed counter entries; any byte length that is a whole number of entries is
		// accepted.
		byte[] counters = DataConvert.StructArrayToByte(new SoldierCounterData[4]);
		BattleLogicManager logic = new BattleLogicManager();
		// Counter bytes that are not a whole number of entries give -1.
		Assert.Equal(-1, logic.InitialServerData(ServerFight(10, 1, 1), new byte[3]));
		// A head asking for three units when two are packed gives -2.
		Assert.Equal(-2, logic.InitialServerData(ServerFight(10, 1, 2), counters));

		Assert.Equal(0, logic.InitialServerData(ServerFight(10, 1, 1), counters));
		byte[] rst = logic.StartBattle();
		ServerBattleRst head = DataConvert.ByteToStruct<ServerBattleRst>(rst);
		Assert.Equal(new int[] { 1, 1, 1 }, new int[] { head.BattleResult1, head.AttackResultNum2, head.DefenseResultNum3 });
		// The range slice skips the result head. The dead counts follow it in order: attacker,
		// then defender.
		ServerBattleResultData[] dead = DataConvert.ByteToStructArray<ServerBattleResultData>(rst[U3dCmn.GetSizeofSimpleStructure<ServerBattleRst>()..], 2);
		Assert.Equal(new int[] { 0, 5 }, new int[] { dead[0].DeadNum3, dead[1].DeadNum3 });

		// Nobody can kill (attack 0 on both sides): the round limit ends it as a defence win
		logic.InitialServerData(ServerFight(0, 1, 1), counters);
		Assert.Equal(2, DataConvert.ByteToStruct<ServerBattleRst>(logic.StartBattle()).BattleResult1);
		// Both round counters are statics left by the last fight. Their mean equal to max_tick
		// shows that the fight ran to the limit.
		Assert.Equal(BattleLogicManager.max_tick, (BattleLogicManager.AttackRound + BattleLogicManager.DefenseRound) / 2);
	}

	[Fact]
	public void VictorPathLoadsStagesStartsAFightAndReplaysItsResultPush()
	{
		STC_GAMECMD_GET_VICTOR_PATH_STATUS_T status = new STC_GAMECMD_GET_VICTOR_PATH_STATUS_T();
		status.nLeftNum2 = 3;
		status.nStage4 = 2;
		// Stage 2 at the top level opens stage 3, so max_stage becomes 3. In the city test below,
		// stage 2 at level 2 leaves max_stage at 2.
		status.nLevel5 = VPManager.LEVEL_MAX;
		STC_GAMECMD_GET_VICTOR_PATH_STAR_T stars = new STC_GAMECMD_GET_VICTOR_PATH_STAR_T();
		stars.nNum3 = 2;
		VictorPathLevelStar[] levels = new VictorPathLevelStar[2];
		levels[0].nLevel1 = 1;
		levels[0].nStar2 = 3;
		levels[1].nLevel1 = 2;
		levels[1].nStar2 = 1;
		STC_GAMECMD_COMBAT_RESULT_VICTORPATH_T result = new STC_GAMECMD_COMBAT_RESULT_VICTORPATH_T();
		result.nStar1 = 2;
		// Each reply line names the request it answers first and the message sent back second. The
		// start request therefore gets both an empty start reply (result 0) and the result push
		// that carries the star count and the log.
		TestGame.Start(TestGame.Reply(GAME_MSG.GAMECMD_GET_VICTOR_PATH_STATUS, GAME_MSG.GAMECMD_GET_VICTOR_PATH_STATUS, status),
			TestGame.Reply(GAME_MSG.GAMECMD_GET_VICTOR_PATH_STAR, GAME_MSG.GAMECMD_GET_VICTOR_PATH_STAR, stars, DataConvert.StructArrayToByte(levels)),
			TestGame.Reply(GAME_MSG.GAMECMD_START_COMBAT_VICTORPATH, GAME_MSG.GAMECMD_START_COMBAT_VICTORPATH, new STC_GAMECMD_START_COMBAT_VICTORPATH_T()),
			TestGame.Reply(GAME_MSG.GAMECMD_START_COMBAT_VICTORPATH, GAME_MSG.GAMECMD_COMBAT_RESULT_VICTORPATH, result, Log(1)));
		CommonData.player_online_info.AccountID = 77;

		VPManager vp = VPManager.Instance;
		Assert.True(TestGame.RunUntil(() => vp.max_stage == 3));
		// The 3 attempts come from the status reply.
		Assert.Equal(3u, vp.try_num);
		// Opening a stage asks for its stars, which the second reply answers.
		vp.OpenVPSceneWin(2);
		Assert.True(TestGame.RunUntil(() => GameObject.Find("VP/VPStageWin") != null));
		// One "level:stars" line per level, in the order of the star reply.
		Assert.Equal("1:3\n2:1\n", Win<VPStageWin>("VP/VPStageWin").star_label.text);

		ArmyDeploy[] army = new ArmyDeploy[1];
		army[0].nExcelID3 = 1;
		army[0].nNum5 = 10;
		vp.StartCombat(2, 1, army);
		CTS_GAMECMD_START_COMBAT_VICTORPATH_T sent = TestGame.Sent<CTS_GAMECMD_START_COMBAT_VICTORPATH_T>(GAME_MSG.GAMECMD_START_COMBAT_VICTORPATH);
		Assert.Equal(new uint[] { 2, 1 }, new uint[] { sent.nStage3, sent.nLevel4 });
		// The packed deploy bytes decode back to the entry sent.
		Assert.Equal(10u, DataConvert.ByteToStruct<ArmyDeploy>(sent.nArmyData6).nNum5);

		Assert.True(TestGame.RunUntil(() => GameObject.Find("Battle/BattleScene") != null));
		// Starting a fight takes one attempt, from 3 to 2.
		Assert.Equal(2u, vp.try_num);
		BattleScene scene = Win<BattleScene>("Battle/BattleScene");
		Engine.RunFrame(0.1f);
		// The counts show from the first frame: 10 attackers in slot 0 and 5 defenders in slot 1.
		Assert.Equal("10", scene.SelfObjs[0, 0].GetComponent<BattleMatrix>().soldier_num_label.text);
		Assert.Equal("5", scene.EnemyObjs[0, 1].GetComponent<BattleMatrix>().soldier_num_label.text);
		// Grid cells without a unit are hidden.
		Assert.False(scene.EnemyObjs[0, 0].activeSelf);
		Assert.True(Play(() => GameObject.Find("VP/VPBattleLogWin") != null));
		Assert.Equal("Round 2/40", scene.battle_round.text);
		Assert.Equal("2", Win<VPBattleLogWin>("VP/VPBattleLogWin").star_label.text);
		// The battle music plays while the replay runs, and the main scene music comes back once
		// the scene is gone.
		Assert.True(GameObject.Find("BattleSound").GetComponent<AudioSource>().isPlaying);
		Assert.True(Play(() => GameObject.Find("Battle/BattleScene") == null));
		Assert.False(GameObject.Find("BattleSound").GetComponent<AudioSource>().isPlaying);
		Assert.True(GameObject.Find("MainSceneSound").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void TheCitysVictorPathButtonLeadsToAStageALevelAndItsStart()
	{
		STC_GAMECMD_GET_VICTOR_PATH_STATUS_T status = new STC_GAMECMD_GET_VICTOR_PATH_STATUS_T();
		// Not the top level, so stage 2 itself is the last stage open.
		status.nStage4 = 2;
		status.nLevel5 = 2;
		STC_GAMECMD_GET_VICTOR_PATH_STAR_T stars = new STC_GAMECMD_GET_VICTOR_PATH_STAR_T();
		stars.nNum3 = 2;
		VictorPathLevelStar[] levels = new VictorPathLevelStar[2];
		levels[0].nLevel1 = 1;
		levels[0].nStar2 = 3;
		levels[1].nLevel1 = 2;
		levels[1].nStar2 = 1;
		STC_GAMECMD_GET_ARMY_T army = new STC_GAMECMD_GET_ARMY_T();
		army.nNum2 = 1;
		ArmyUnit swords = new ArmyUnit();
		swords.nExcelID1 = 1; swords.nLevel2 = 1; swords.nNum3 = 50;
		TestGame.Start(TestGame.Reply(GAME_MSG.GAMECMD_GET_VICTOR_PATH_STATUS, GAME_MSG.GAMECMD_GET_VICTOR_PATH_STATUS, status),
			TestGame.Reply(GAME_MSG.GAMECMD_GET_VICTOR_PATH_STAR, GAME_MSG.GAMECMD_GET_VICTOR_PATH_STAR, stars, DataConvert.StructArrayToByte(levels)),
			TestGame.Reply(GAME_MSG.GAMECMD_GET_ARMY, GAME_MSG.GAMECMD_GET_ARMY, army, swords));
		Assert.True(TestGame.RunUntil(() => VPManager.Instance.max_stage == 2 && SoldierManager.instance.SoldierMap.Count == 1));
		CommonData.player_online_info.Level = 1;

		TestGame.Run("click BuildingManager OpenVP");
		// One button for each open stage.
		Assert.Equal(2, Engine.FindPath("VP/VPLaunchWin/stage_grid").transform.childCount);
		TestGame.Run("click VP/VPLaunchWin/stage_grid/stage2");
		// Clicking a stage asks for its stars by stage number.
		Assert.Equal(2u, TestGame.Sent<CTS_GAMECMD_GET_VICTOR_PATH_STAR_T>(GAME_MSG.GAMECMD_GET_VICTOR_PATH_STAR).nStage3);
		Assert.True(TestGame.RunUntil(() => GameObject.Find("VP/VPStageWin") != null));
		// the two levels won and the next one
		Assert.Equal(3, Engine.FindPath("VP/VPStageWin/level_grid").transform.childCount);

		// The third level, the first not yet won, opens the deploy window.
		TestGame.Run("click VP/VPStageWin/level_grid/level3");
		// MaxForce fills the deployment from the 50 swordsmen owned.
		TestGame.Run("click March/SoldierDeployWin MaxForce");
		TestGame.Run("click March/SoldierDeployWin StartBattle");
		CTS_GAMECMD_START_COMBAT_VICTORPATH_T sent = TestGame.Sent<CTS_GAMECMD_START_COMBAT_VICTORPATH_T>(GAME_MSG.GAMECMD_START_COMBAT_VICTORPATH);
		Assert.Equal(new uint[] { 2, 3 }, new uint[] { sent.nStage3, sent.nLevel4 });

		// a stage past the status's offers no level
		VPManager.Instance.OpenVPSceneWin(3);
		// A stage past the open ones lists no levels.
		Assert.True(TestGame.RunUntil(() => Engine.FindPath("VP/VPStageWin/level_grid").transform.childCount == 0));
	}

	static byte[] ResetReply(int rst, byte diamond, params ItemUnit[] items)
	{
		STC_GAMECMD_RESET_VICTOR_PATH_T reply = new STC_GAMECMD_RESET_VICTOR_PATH_T();
		reply.nRst1 = rst;
		reply.bUseDiamond2 = diamond;
		// Every reset reply reports 30 diamonds. The item units follow the head, and their number
		// is in nNum4.
		reply.nDiamond3 = 30;
		reply.nNum4 = (uint)items.Length;
		return Concat(TestGame.Bytes(reply), DataConvert.StructArrayToByte(items));
	}

	static string Text(string window)
	{
		return GameObject.Find(window + "/Text").GetComponent<UILabel>().text;
	}

	[Fact]
	public void ResettingTheAttemptsSpendsAnItemOrDiamondsOrSaysWhyNot()
	{
		ItemUnit scroll = new ItemUnit();
		scroll.nExcelID1 = (uint)CMNCMD.ItemExcelID.VP_RESET;
		scroll.nNum2 = 1;
		TestGame.Start(TestGame.Reply(GAME_MSG.GAMECMD_RESET_VICTOR_PATH, GAME_MSG.GAMECMD_RESET_VICTOR_PATH, ResetReply(0, 0, scroll)));
		// The player holds 2 reset scrolls before any reply.
		ItemsManager.instance.AddItem((uint)CMNCMD.ItemExcelID.VP_RESET, 2);
		CommonData.player_online_info.Diamond = 100;
		STC_GAMECMD_START_COMBAT_VICTORPATH_T no_attempts = new STC_GAMECMD_START_COMBAT_VICTORPATH_T();
		no_attempts.nRst1 = (int)STC_GAMECMD_START_COMBAT_VICTORPATH_T.enum_rst.RST_NO_LEFT_NUM;
		// Fed directly, a start refused for having no attempts left offers a reset.
		VPManager.Instance.StartBattleRst(TestGame.Bytes(no_attempts));
		Assert.Equal("No attempts left. Reset them?", PopConfirmWin.instance.text_label.text);
		TestGame.Run("click PopConfirmWin/ok_btn");
		// The item window shows the 2 scrolls held against the 1 needed.
		Assert.Equal("2/1", Win<UseItemWin>("Items/UseItemWin").num_label.text);

		TestGame.Run("click Items/UseItemWin/use_btn");
		// Using the item sends the reset without diamonds.
		Assert.Equal(0, TestGame.Sent<CTS_GAMECMD_RESET_VICTOR_PATH_T>(GAME_MSG.GAMECMD_RESET_VICTOR_PATH).bUseDiamond3);
		Assert.True(TestGame.RunUntil(() => GameObject.Find("Items/UseItemWin") == null));
		// The reply's scroll entry leaves 1 of the 2 held. The attempts become 5 and a prompt
		// confirms.
		Assert.Equal(1u, ItemsManager.instance.GetItem((uint)CMNCMD.ItemExcelID.VP_RESET).nNum2);
		Assert.Equal(5u, VPManager.Instance.try_num);
		Assert.Equal("The attempts have been reset.", Text("PromptWin"));

		VPManager.Instance.ResetTryNumRst(ResetReply(0, 1));
		// A reset paid with diamonds takes the 30 reported: 100 − 30 = 70.
		Assert.Equal(70u, CommonData.player_online_info.Diamond);
		VPManager.Instance.ResetTryNumRst(ResetReply(-2, 1));
		// Result -2 opens the VIP window.
		Assert.Equal("Your VIP level is too low.", Text("LackVipWin"));
		VPManager.Instance.ResetTryNumRst(ResetReply(-10, 0));
		// Results -10 and -1 show different warnings in the warning window.
		Assert.Equal("Not enough Conquest Reset Scroll.", Text("WarnWin"));
		VPManager.Instance.ResetTryNumRst(ResetReply(-1, 0));
		Assert.Equal("Parameter error.", Text("WarnWin"));
	}

	[Fact]
	public void ALostFightOpensTheLoseWindowAndSkipEndsItAtOnce()
	{
		StartAs77();
		// Four leading bytes, a lost log and one extra byte: the decoded log has the wrong length,
		// so no battle scene opens.
		VPManager.Instance.ComplexCombatLogRst(Concat(new byte[4], Log(2), new byte[1]));
		Assert.Null(GameObject.Find("Battle/BattleScene"));
		// Launched directly with a lost log. One frame lets the scene set up before it is skipped.
		BattleManager.Instance.LaunchVPBattleWin(Combat(2), 0);
		Engine.RunFrame(0.1f);
		TestGame.Run("click Battle/BattleScene SkipBattle");
		Assert.Null(GameObject.Find("Battle/BattleScene"));
		Assert.NotNull(GameObject.Find("Battle/BattleResultLose"));
		// Skipping ends the fight at once with the lose window, and the end callback is cleared.
		Assert.Null(BattleScene.EndBattleCallback);
	}

	[Theory]
	[InlineData("WC", 1u, "WC/WCBattleResultWin", null)]
	[InlineData("GI", 1u, "GuildInstance/GIBattleLogWin", "GAMECMD_GET_GUILD_COMBAT_STATUS")]
	[InlineData("Normal", 2u, "Battle/BattleResultLose", null)]
	[InlineData("Arena", 1u, "WC/WCBattleResultWin", "GAMECMD_GET_ARENA_INFO")]
	[InlineData("Arena", 2u, "Arena/ArenaLoseWin", null)]
	[InlineData("BT", 1u, "Battle/BattleResultWin", null)]
	[InlineData("AllianceCrystal", 1u, "Battle/BattleResultWin", "GAMECMD_GLOBAL_MINE_GET_STATUS")]
	[InlineData("CounterSiege", 2u, "Battle/BattleResultLose", null)]
	[InlineData("CounterSiege", 1u, "Battle/BattleResultWin", "GAMECMD_GET_DEFEND_MARCH_STATUS")]
	[InlineData("Chatl", 1u, null, null)]
	public void EachLaunchEndsInItsOwnResultHandling(string kind, uint result, string window, string request)
	{
		StartAs77();
		WCManager.instance.wc_status.nLeftNum6 = 4;
		// The GI launch takes an extra uint; every other kind takes only the combat data.
		object[] args = kind == "GI" ? new object[] { Combat(result), 2u } : new object[] { Combat(result) };
		// The launch method is found by name, "Launch" + kind + "BattleWin", so a renamed method
		// makes this row fail.
		typeof(BattleManager).GetMethod("Launch" + kind + "BattleWin").Invoke(BattleManager.Instance, args);
		Engine.RunFrame(0.1f);
		// Skipping ends the replay at once and starts that kind's result handling.
		TestGame.Run("click Battle/BattleScene SkipBattle");
		if (window != null)
			Assert.NotNull(GameObject.Find(window));
		else
			Assert.Null(GameObject.Find("Battle/BattleResultLose"));
		// Some kinds ask the server for a fresh status once the fight ends.
		if (request != null)
			Assert.True(TestGame.RunUntil(() => TestGame.Requests(Enum.Parse<GAME_MSG>(request)).Count > 0));
		// A WC win takes one attempt off, from 4 to 3.
		if (kind == "WC")
			Assert.Equal(3u, WCManager.instance.wc_status.nLeftNum6);
		if (kind == "GI")
			Assert.Equal("20", Win<GIBattleLogWin>("GuildInstance/GIBattleLogWin").dev_label.text);
	}

	[Fact]
	public void ACavePushPlaysItsFightOnlyWhenOneTookPlace()
	{
		StartAs77();
		STC_GAMECMD_COMBAT_RESULT_GLOBAL_MINE_T head = new STC_GAMECMD_COMBAT_RESULT_GLOBAL_MINE_T();
		// A push with a nonzero no-combat reason carries no log, and no battle opens.
		head.nNoCombatReason1 = (uint)STC_GAMECMD_COMBAT_RESULT_GLOBAL_MINE_T.enum_rst.reason_obj_not_exists;
		AllianceCrystalManager.Instance.CombatResultRst(TestGame.Bytes(head));
		Assert.Null(GameObject.Find("Battle/BattleScene"));
		head.nNoCombatReason1 = 0;
		// With reason 0, the log follows the head and is played.
		AllianceCrystalManager.Instance.CombatResultRst(Concat(TestGame.Bytes(head), Log(1)));
		Engine.RunFrame(0.1f);
		TestGame.Run("click Battle/BattleScene SkipBattle");
		Assert.NotNull(GameObject.Find("Battle/BattleResultWin"));
	}

	[Fact]
	public void TheWinnerIsJudgedFromThePlayersSide()
	{
		StartAs77();
		CombatData data = Combat(1);
		// The player, account 77, attacked and the result is 1, so the player won.
		Assert.True(BattleManager.Instance.CheckBattleRst(data));
		data.AttackerAccountID = 5;
		// With another attacker the player is the defender, and the same result counts as a loss
		// for the player.
		Assert.False(BattleManager.Instance.CheckBattleRst(data));
		// Judged from the attacker's side, result 1 is still a win.
		Assert.True(BattleManager.Instance.CheckAttakerBattleRst(data));
		data.nCombatType = (uint)CMNCMD.COMBAT_TYPE.combat_type_rescue;
		data.szObjName = "Lord";
		// In a rescue fight the player counts by szObjName, their own name here, so the win is the
		// player's again.
		Assert.True(BattleManager.Instance.CheckBattleRst(data));
		data.nCombatResult = 2;
		// The BT check reads result 2 as a loss.
		Assert.False(BattleManager.Instance.CheckBTBattleRst(data));
	}

	/// <summary>
	/// Placed on an object named NewbieGuideWin; it counts how many OnBattleEnd calls arrive.
	/// </summary>
	class BattleEndCounter : MonoBehaviour
	{
		public int count;
		void OnBattleEnd() { count++; }
	}

	[Fact]
	public void TheTutorialFightPlaysToItsEndAndTellsTheGuideOnce()
	{
		StartAs77();
		BattleEndCounter guide = new GameObject("NewbieGuideWin").AddComponent<BattleEndCounter>();
		BattleManager.Instance.LaunchNewBieBattle();
		Assert.True(Play(() => guide.count > 0));
		// The round label was filled in while the fight played.
		Assert.NotEqual("", Win<BattleScene>("Battle/BattleScene").battle_round.text);
		TestGame.Run("click Battle/BattleScene SkipBattle");
		// Skipping after the end does not tell the guide a second time.
		Assert.Equal(1, guide.count);
	}
}
