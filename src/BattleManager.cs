/*
 * Starts battle playback for several battle modes and turns each finished battle into the matching
 * result window and state refresh. Each Launch method opens the battle scene, starts playback from
 * a CombatData, then stores one of the Show handlers in the static BattleScene.EndBattleCallback.
 * Every handler clears that callback first, so it runs once per launch. Win or loss is judged by
 * the Check methods, most of them from the local player's side. vp_star and gi_stage carry a
 * launch argument over to the handler that needs it, and CombatDataConvert unpacks a byte buffer
 * into the CombatData these methods take.
 */
using UnityEngine;
using System;

public class BattleManager : MonoBehaviour {

    private static BattleManager _instance = new BattleManager();

    private BattleManager() { }

    static BattleManager()
    {
    }

    /// <summary>
    /// Callers reach every Launch and Show method through this one static instance, so vp_star and
    /// gi_stage are shared by all launches.
    /// </summary>
    public static BattleManager Instance
    {
        get
        { return _instance; }
    }

	private byte[] now_battle_log_buff = new byte[0];

	/// <summary>
	/// Saved by LaunchVPBattleWin and passed to the VP log window when that battle is won; a later
	/// VP launch overwrites it.
	/// </summary>
	public uint vp_star = 0;
	/// <summary>
	/// Saved by LaunchGIBattleWin; ShowGIResult uses it to look up the GuildInstanceInfo for the
	/// stage.
	/// </summary>
	public uint gi_stage = 0;

	public void LaunchVPBattleWin(CombatData combat_data,uint star)
	{
		// Every Launch method below follows these four steps: open the scene, get its BattleScene,
		// start playback from combat_data, then register the end handler.
		GameObject scene =  BattleScene.LaunchBattleScene();
		BattleScene battle_scene = scene.GetComponent<BattleScene>();
		battle_scene.StartBattleWithLog(combat_data);
		// The callback slot is static and holds a single handler, so registering here replaces
		// whatever an earlier launch left.
		BattleScene.EndBattleCallback = ShowVPResult;
		
		// Set after playback has started; ShowVPResult reads it only when the battle ends.
		vp_star = star;
	}

	public void LaunchWCBattleWin(CombatData combat_data)
	{
		GameObject scene =  BattleScene.LaunchBattleScene();
		BattleScene battle_scene = scene.GetComponent<BattleScene>();
		battle_scene.StartBattleWithLog(combat_data);
		BattleScene.EndBattleCallback = ShowWCResult;
	}

	public void LaunchGIBattleWin(CombatData combat_data,uint stage)
	{
		// Stored before the scene starts, unlike vp_star; ShowGIResult needs it to fetch the stage
		// info.
		gi_stage = stage;

		GameObject scene =  BattleScene.LaunchBattleScene();
		BattleScene battle_scene = scene.GetComponent<BattleScene>();
		battle_scene.StartBattleWithLog(combat_data);
		BattleScene.EndBattleCallback = ShowGIResult;
	}
	public void LaunchNormalBattleWin(CombatData combat_data)
	{
		GameObject scene =  BattleScene.LaunchBattleScene();
		BattleScene battle_scene = scene.GetComponent<BattleScene>();
		battle_scene.StartBattleWithLog(combat_data);
		BattleScene.EndBattleCallback = ShowNormalResult;
	}
	public void LaunchChatlBattleWin(CombatData combat_data)
	{
		GameObject scene =  BattleScene.LaunchBattleScene();
		BattleScene battle_scene = scene.GetComponent<BattleScene>();
		battle_scene.StartBattleWithLog(combat_data);
		// Clearing the slot means nothing is shown when this battle ends, and no handler left over
		// from an earlier launch fires.
		BattleScene.EndBattleCallback = null;
	}
	public void LaunchArenaBattleWin(CombatData combat_data)
	{
		GameObject scene =  BattleScene.LaunchBattleScene();
		BattleScene battle_scene = scene.GetComponent<BattleScene>();
		battle_scene.StartBattleWithLog(combat_data);
		BattleScene.EndBattleCallback = ShowArenaResult;
	}

	public void LaunchBTBattleWin(CombatData combat_data)
	{
		GameObject scene =  BattleScene.LaunchBattleScene();
		BattleScene battle_scene = scene.GetComponent<BattleScene>();
		battle_scene.StartBattleWithLog(combat_data);
		BattleScene.EndBattleCallback = ShowBTResult;
	}

	public void LaunchAllianceCrystalBattleWin(CombatData combat_data)
	{
		GameObject scene =  BattleScene.LaunchBattleScene();
		BattleScene battle_scene = scene.GetComponent<BattleScene>();
		battle_scene.StartBattleWithLog(combat_data);
		BattleScene.EndBattleCallback = ShowAllianceCrystalResult;
	}

	public void LaunchCounterSiegeBattleWin(CombatData combat_data)
	{
		GameObject scene =  BattleScene.LaunchBattleScene();
		BattleScene battle_scene = scene.GetComponent<BattleScene>();
		battle_scene.StartBattleWithLog(combat_data);
		BattleScene.EndBattleCallback = ShowCounterSiegeResult;
	}

	public void ShowBTResult(CombatData combat_data)
	{
		// Each handler empties the slot first so that the same result is not handled twice.
		BattleScene.EndBattleCallback = null;
		// Uses the raw attacker result rather than CheckBattleRst, so true means the attacker won
		// whichever side the local player is on.
		if(CheckBTBattleRst(combat_data))
		{
			U3dCmn.ShowBattleResultWin(true);
		}
		else
		{
			U3dCmn.ShowBattleResultWin(false);
		}
	}

	public void ShowVPResult(CombatData combat_data)
	{
		BattleScene.EndBattleCallback = null;
		// On a win, the star count from the launch goes to the log window and VP stage data is
		// refreshed. On a loss, only the stage window's star data is refreshed before the lose
		// window opens.
		if(CheckBattleRst(combat_data))
		{
			GameObject battle_window = VPBattleLogWin.OpenWindow();
			VPBattleLogWin battle_log_win = battle_window.GetComponent<VPBattleLogWin>();
			battle_log_win.InitialByCombatData(combat_data,vp_star);
			VPManager.Instance.RefreshVpStageData();
		}
		else
		{
			U3dCmn.SendMessage("VP/VPStageWin","RefreshStarData",null);
			BattleResultLose.OpenWindow();
		}
	}

	public void ShowWCResult(CombatData combat_data)
	{
		BattleScene.EndBattleCallback = null;

		// One retry is used up on every finish, win or lose, but the counter never drops below
		// zero.
		if(WCManager.instance.wc_status.nLeftRetryTimes5 > 0)
		{
			WCManager.instance.wc_status.nLeftRetryTimes5--;
		}

		if(CheckBattleRst(combat_data))
		{
			if(WCManager.instance.wc_status.nLeftNum6 > 0)
			{
				WCManager.instance.wc_status.nLeftNum6--;
			}
			// nMaxStage2 only moves up: with nMaxStage2 = 3 and now_stage = 5 it becomes 5, and
			// with now_stage = 2 it stays 3.
			if(WCManager.instance.wc_status.nMaxStage2 < WCManager.instance.now_stage)
			{
				WCManager.instance.wc_status.nMaxStage2 = WCManager.instance.now_stage;
			}

			U3dCmn.SendMessage("WC/WCStageWin","InitialData",null);
			U3dCmn.SendMessage("WC/WCStageInfoWin","DismissPanel",null);

			GameObject battle_window = WCBattleResultWin.OpenWindow();
			WCBattleResultWin battle_log_win = battle_window.GetComponent<WCBattleResultWin>();
			battle_log_win.InitialByCombatData(combat_data);
		}
		else
		{
			// Checked after the decrement above. With 1 retry left before the battle the count is
			// now 0, so both stage windows close. With 3 left it is now 2, so nStatus4 is set to 1
			// and the info window refreshes instead.
			if(WCManager.instance.wc_status.nLeftRetryTimes5 == 0)
			{
				U3dCmn.SendMessage("WC/WCStageWin","DismissPanel",null);
				U3dCmn.SendMessage("WC/WCStageInfoWin","DismissPanel",null);
				BattleResultLose.OpenWindow();
			}
			else
			{
				U3dCmn.SendMessage("WC/WCStageWin","DismissPanel",null);
				WCManager.instance.wc_status.nStatus4 = 1;
				U3dCmn.SendMessage("WC/WCStageInfoWin","RefreshUI",null);
				BattleResultLose.OpenWindow();
			}
		}
	}

	public void ShowGIResult(CombatData combat_data)
	{
		BattleScene.EndBattleCallback = null;
		if(CheckBattleRst(combat_data))
		{
			GuildInstanceInfo info = U3dCmn.GetGuildInstanceInfo(gi_stage);

			GameObject battle_window = GIBattleLogWin.OpenWindow();
			GIBattleLogWin battle_log_win = battle_window.GetComponent<GIBattleLogWin>();
			// The log window is built from info.Dev of the stage looked up by gi_stage.
			battle_log_win.InitialData(info.Dev);
		}
		else
		{
			BattleResultLose.OpenWindow();
		}

		// Runs on both outcomes, so guild instance data is reloaded after every battle of this
		// mode.
		GuildInstanceManager.Instance.GetInstanceInfo(false);
	}

	public void ShowAllianceCrystalResult(CombatData combat_data)
	{
		BattleScene.EndBattleCallback = null;
		if(CheckBattleRst(combat_data))
		{
			AllianceCrystalManager.Instance.GetCrystalCave(false);
			U3dCmn.SendMessage("AllianceCrystal/AllianceCaveNPCWin","DismissPanel",null);
			U3dCmn.OpenBattleResult(combat_data);
			U3dCmn.ShowBattleResultWin(true);
		}
		else
		{
			U3dCmn.SendMessage("AllianceCrystal/AllianceCaveNPCWin","DismissPanel",null);
			U3dCmn.OpenBattleResult(combat_data);
			U3dCmn.ShowBattleResultWin(false);
		}
	}

	public void ShowCounterSiegeResult(CombatData combat_data)
	{
		BattleScene.EndBattleCallback = null;
		// Judged from the attacker's side only, not from the local player's side.
		if(CheckAttakerBattleRst(combat_data))
		{
			MarchManager.instance.GetBesiegedSitutation();
			U3dCmn.OpenBattleResult(combat_data);
			U3dCmn.ShowBattleResultWin(true);
			U3dCmn.SendMessage("March/AssistCounterSiegeWin","DismissPanel",null);
			U3dCmn.SendMessage("March/BesiegedWarnWin","DismissPanel",null);
		}
		else
		{
			U3dCmn.OpenBattleResult(combat_data);
			U3dCmn.ShowBattleResultWin(false);
		}
	}

	public void ShowNormalResult(CombatData combat_data)
	{
		BattleScene.EndBattleCallback = null;
		// A win here opens nothing; only a loss shows a window.
		if(!CheckBattleRst(combat_data))
		{
			BattleResultLose.OpenWindow();
		}
	}

	public void ShowArenaResult(CombatData combat_data)
	{
		BattleScene.EndBattleCallback = null;
		if(CheckBattleRst(combat_data))
		{
			GameObject battle_window = WCBattleResultWin.OpenWindow();
			WCBattleResultWin battle_log_win = battle_window.GetComponent<WCBattleResultWin>();
			battle_log_win.InitialByCombatData(combat_data);
			// Challenge data is refetched only after a win.
			ArenaManager.instance.GetChallengeData();
		}
		else
		{
			GameObject battle_window = ArenaLoseWin.OpenWindow();
			ArenaLoseWin battle_log_win = battle_window.GetComponent<ArenaLoseWin>();
			battle_log_win.InitialByCombatData(combat_data);
		}
	}

	public void LaunchNewBieBattle()
	{
		// Builds a fixed local battle with no server data: both sides are level 1 with crit 0.5,
		// and the attacker moves first.
		CombatData combat_data = new CombatData();

		combat_data.AttackerName = CommonData.player_online_info.CharName;
		combat_data.DefenderName = "Savage";
		combat_data.AttackerHeadID = CommonData.player_online_info.nHeadID;
		combat_data.DefenderHeadID = 3;
		combat_data.AttackerLevel = 1;
		combat_data.DefenderLevel = 1;
		combat_data.fAttackerCrit = 0.5f;
		combat_data.fDefenderCrit = 0.5f;
		combat_data.nRand = 1;
		combat_data.bAttackerFirst = 1;

		// Six units in two rows of three: row = i / 3 and column = i % 3, so i = 4 sits at row 1,
		// column 1.
		GAMECMD.CombatLogArmyUnit[] atack_array = new GAMECMD.CombatLogArmyUnit[6];
		for(uint i=0; i<atack_array.Length; i++)
		{
            // The unit at i = 4 is the only strong one: ExcelID 4, level 110, attack 20, defence
            // 50.
            if (i == 4)
            {
                atack_array[i] = new GAMECMD.CombatLogArmyUnit();
                atack_array[i].nRow1 = i / 3;
                atack_array[i].nCol2 = i % 3;
                atack_array[i].nExcelID3 = 4;
                atack_array[i].nLevel4 = 110;
                atack_array[i].fAtk5 = 20;
                atack_array[i].fDef6 = 50;
                atack_array[i].nNum7 = 50;
            }
            else
            {
                atack_array[i] = new GAMECMD.CombatLogArmyUnit();
                atack_array[i].nRow1 = i / 3;
                atack_array[i].nCol2 = i % 3;
                // (i % 4) + 1 gives IDs 1, 2, 3, 4 for i = 0..3 and 2 for i = 5.
                atack_array[i].nExcelID3 = (i % 4) + 1;
                atack_array[i].nLevel4 = 4;
                atack_array[i].fAtk5 = 5;
                atack_array[i].fDef6 = 10;
                atack_array[i].nNum7 = 50;
            }          
		}
		combat_data.AttackArmyArray = atack_array;

		GAMECMD.CombatLogArmyUnit[] defend_array = new GAMECMD.CombatLogArmyUnit[6];
		for(uint i=0; i<defend_array.Length; i++)
		{
			defend_array[i] = new GAMECMD.CombatLogArmyUnit();
			defend_array[i].nRow1 = i / 3;
			defend_array[i].nCol2 = i % 3;
			// Shifted by one from the attacker formula, so i = 0..5 gives IDs 2, 3, 4, 1, 2, 3.
			// Every defender has 100 soldiers against the attacker's 50.
			defend_array[i].nExcelID3 = ((i + 1) % 4) + 1;
			defend_array[i].nLevel4 = 2;
			defend_array[i].fAtk5 = 2;
			defend_array[i].fDef6 = 10;
			defend_array[i].nNum7 = 100;
		}
		combat_data.DefenderArmyArray = defend_array;
		
		GameObject scene =  BattleScene.LaunchBattleScene();
		BattleScene battle_scene = scene.GetComponent<BattleScene>();
		battle_scene.StartBattleWithLog(combat_data);
		
		// Its handler only tells the guide window that the scripted battle has ended.
		BattleScene.EndBattleCallback = NewBieBattleResult;
	}

	public void NewBieBattleResult(CombatData combat_data)
	{
		BattleScene.EndBattleCallback = null;
		U3dCmn.SendMessage("NewbieGuideWin","OnBattleEnd",null);
	}

	public bool CheckMeAttack(CombatData combat_data)
	{
		bool is_atk = true;
		// The local player counts as the attacker only when the account IDs match; any other ID
		// gives false.
		if(combat_data.AttackerAccountID == CommonData.player_online_info.AccountID)
		{
			is_atk = true;
		}
		else
		{
			is_atk = false;
		}
		return is_atk;
	}

	// true:attacker successed; false: attacker failed
	public bool CheckAttakerBattleRst(CombatData combat_data)
	{
		bool is_win = true;
		// Only combat_result_win counts as a win; every other result value is a loss.
		if(combat_data.nCombatResult == (uint)CombatData.enum_rst.combat_result_win)
		{
			is_win = true;
		}
		else
		{
			is_win = false;
		}

		return is_win;
	}
	/// <summary>
	/// Turns the attacker-based result into one seen from the local player's side.
	/// </summary>
	public bool CheckBattleRst(CombatData combat_data)
	{
		bool is_win = true;
		if(combat_data.nCombatResult == (uint)CombatData.enum_rst.combat_result_win)
		{
			is_win = true;
		}
		else
		{
			is_win = false;
		}

		// For a rescue battle whose target name equals the player's character name, the raw
		// attacker result is returned unchanged.
		if(combat_data.nCombatType == (uint)CMNCMD.COMBAT_TYPE.combat_type_rescue && combat_data.szObjName == CommonData.player_online_info.CharName)
		{
			return is_win;
		}

		// Otherwise a player who is not the attacker gets the flipped result: an attacker win seen
		// by that player returns false.
		if(!CheckMeAttack(combat_data))
		{
			is_win = !is_win;
		}

		return is_win;
	}

	public bool CheckBTBattleRst(CombatData combat_data)
	{
		bool is_win = true;
		if(combat_data.nCombatResult == (uint)CombatData.enum_rst.combat_result_win)
		{
			is_win = true;
		}
		else
		{
			is_win = false;
		}

		return is_win;
	}

	public void ReqEnemyDepoyData(CMNCMD.COMBAT_TYPE type,uint Stage,uint Level)
	{
	}

	public void ReqEnemyDepoyDataRst(byte[] buff)
	{

	}
		
	/// <summary>
	/// Parses a buffer laid out as one CombatLog header followed by the attacker units, the
	/// defender units and the loot units, back to back.
	/// </summary>
	public CombatData CombatDataConvert(byte[] buff)
	{
		CombatData ret_data = new CombatData();

		GAMECMD.CombatLog combat_log = DataConvert.ByteToStruct<GAMECMD.CombatLog>(buff);
		int header_len = U3dCmn.GetSizeofSimpleStructure<GAMECMD.CombatLog>(); 
		// Each section length is the struct size times the count read from the header.
		int atk_len = U3dCmn.GetSizeofSimpleStructure<GAMECMD.CombatLogArmyUnit>() * (int)combat_log.nAttackerUnitNum35;
		int def_len = U3dCmn.GetSizeofSimpleStructure<GAMECMD.CombatLogArmyUnit>() * (int)combat_log.nDefenderUnitNum36;
		int loot_len = U3dCmn.GetSizeofSimpleStructure<GAMECMD.LootUnit>()*(int)combat_log.nLootNum37;

		// The buffer must be exactly the four sections long. With a 200-byte header, 40-byte
		// units, 3 attackers, 2 defenders and one 8-byte loot unit, that is 408 bytes. Any other
		// length returns the freshly constructed CombatData without reading any fields into it.
		if((header_len + atk_len + def_len + loot_len) != buff.Length)
		{
			return ret_data;
		}

		ret_data.nRand = combat_log.nRand1;
		ret_data.bAttackerFirst = combat_log.bAttackerFirst2;
		ret_data.nCombatType = combat_log.nCombatType3;
		ret_data.nCombatResult = combat_log.nCombatResult4;

		ret_data.AttackerAccountID = combat_log.AttackerAccountID5;
		ret_data.AttackerLevel = combat_log.AttackerLevel6;
		ret_data.AttackerHeadID = combat_log.AttackerHeadID7;
		ret_data.AttackerName = DataConvert.BytesToStr(combat_log.AttackerName9);
		ret_data.AttackerGuild = DataConvert.BytesToStr(combat_log.AttackerGuildName13);
		ret_data.nAttackerPosX = combat_log.nAttackerPosX10;
		ret_data.nAttackerPosY = combat_log.nAttackerPosY11;

		ret_data.DefenderAccountID = combat_log.DefenderAccountID14;
		ret_data.DefenderLevel = combat_log.DefenderLevel15;
		ret_data.DefenderHeadID = combat_log.DefenderHeadID16;
		ret_data.DefenderName = DataConvert.BytesToStr(combat_log.DefenderName18);
		ret_data.DefenderGuild = DataConvert.BytesToStr(combat_log.DefenderGuildName22);
		ret_data.nDefenderPosX = combat_log.nDefenderPosX19;
		ret_data.nDefenderPosY = combat_log.nDefenderPosY20;

		ret_data.szObjName = DataConvert.BytesToStr(combat_log.szObjName24);
		ret_data.szObjGuildName = DataConvert.BytesToStr(combat_log.szObjGuildName26);
		
		ret_data.fAttackerCrit = combat_log.fAttackerCrit27;
		ret_data.fAttackerResist = combat_log.fAttackerResist28;
		ret_data.fAttackerAvoid = combat_log.fAttackerAvoid29;
		ret_data.fAttackerAccurate = combat_log.fAttackerAccurate30;

		ret_data.fDefenderCrit = combat_log.fDefenderCrit31;
		ret_data.fDefenderResist = combat_log.fDefenderResist32;
		ret_data.fDefenderAvoid = combat_log.fDefenderAvoid33;
		ret_data.fDefenderAccurate = combat_log.fDefenderAccurate34;

		// Everything after the header is copied out once, then each section is cut from that copy
		// at offsets 0, atk_len and atk_len + def_len.
		int array_copy_len = buff.Length - header_len;
		byte[] array_buff = new byte[array_copy_len];
		Array.Copy(buff,header_len,array_buff,0,array_copy_len);
		
		byte[] atk_array_buff = new byte[atk_len];
		Array.Copy(array_buff,0,atk_array_buff,0,atk_len);
		ret_data.AttackArmyArray = DataConvert.ByteToStructArray<GAMECMD.CombatLogArmyUnit>(atk_array_buff,(int)combat_log.nAttackerUnitNum35);

		byte[] def_array_buff = new byte[def_len];
		Array.Copy(array_buff,atk_len,def_array_buff,0,def_len);
		ret_data.DefenderArmyArray = DataConvert.ByteToStructArray<GAMECMD.CombatLogArmyUnit>(def_array_buff,(int)combat_log.nDefenderUnitNum36);

		byte[] loot_array_buff = new byte[loot_len];
		Array.Copy(array_buff,atk_len+def_len,loot_array_buff,0,loot_len);
		ret_data.LootArray = DataConvert.ByteToStructArray<GAMECMD.LootUnit>(loot_array_buff,(int)combat_log.nLootNum37);

		return ret_data;
	}
}
