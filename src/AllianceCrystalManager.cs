/*
 * Sends the alliance crystal cave requests (status refresh, attack and defence) and handles the
 * combat and defence replies through one instance, found in the scene or created so that it
 * survives scene loads. Attack and defence pack the deployment array to bytes and send its byte
 * length along with it. A successful defence reply records the cave in occupy_cave_id. A combat
 * reply that had a fight converts the log after the head and opens the battle window.
 */
using UnityEngine;
using GAMECMD;

public class AllianceCrystalManager : MonoBehaviour
{
	public static AllianceCrystalManager Instance 
	{ 
		get {
            if (mInst == null)
			{
				// Reuses an instance already in the scene before creating a new one.
				mInst = FindObjectOfType(typeof(AllianceCrystalManager)) as AllianceCrystalManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("AllianceCrystalManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<AllianceCrystalManager>();
				}
			}
			return mInst;
        }
    }
    private static AllianceCrystalManager mInst = null;

	#region battle results
	// 刷新联盟水晶洞信息
	public void GetCrystalCave(bool show_loading)
	{
		CTS_GAMECMD_GLOBAL_MINE_GET_STATUS_T req;
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GLOBAL_MINE_GET_STATUS;
		TcpMsger.SendLogicData(req);
		// Without show_loading, the status request is sent with nothing registered in
		// LoadingManager.
		if (show_loading)
		{
			LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_GLOBAL_MINE_GET_STATUS);
		}
	}

	// 战斗结果: the head, then the combat log; with a reason no fight took place and there is no log
	public void CombatResultRst(byte[] buff)
	{
		STC_GAMECMD_COMBAT_RESULT_GLOBAL_MINE_T sub_msg = DataConvert.ByteToStruct<STC_GAMECMD_COMBAT_RESULT_GLOBAL_MINE_T>(buff);
		if (sub_msg.nNoCombatReason1 != (uint)STC_GAMECMD_COMBAT_RESULT_GLOBAL_MINE_T.enum_rst.reason_none)
			return;
		// The combat log is the bytes that follow the fixed head struct.
		CombatData combat_data = BattleManager.Instance.CombatDataConvert(U3dCmn.GetBodyAfter<STC_GAMECMD_COMBAT_RESULT_GLOBAL_MINE_T>(buff));
		// Only a converted log that has an attacking army opens the battle window.
		if (combat_data.AttackArmyArray != null)
			BattleManager.Instance.LaunchAllianceCrystalBattleWin(combat_data);
	}
	#endregion

	#region deploy window
	public uint occupy_cave_id = 0;		// 部队驻守的据点 (0: none)

	// 攻击据点
	public void StartCombat(uint cave_id, ArmyDeploy[] army)
	{
		CTS_GAMECMD_START_COMBAT_GLOBAL_MINE_T req;
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_START_COMBAT_GLOBAL_MINE;
		req.nID3 = cave_id;
		req.nArmyData5 = DataConvert.StructArrayToByte(army);
		// nSize4 is the byte length of the packed army, so it is set after packing.
		req.nSize4 = req.nArmyData5.Length;
		TcpMsger.SendLogicData(req);
	}

	// 据点防御: the troops stand at one position of the cave
	public void DefendArmy(uint cave_id, uint position, ArmyDeploy[] army)
	{
		CTS_GAMECMD_DEFEND_GLOBAL_MINE_T req;
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_DEFEND_GLOBAL_MINE;
		req.nID3 = cave_id;
		req.nPosition4 = position;
		req.nArmyData6 = DataConvert.StructArrayToByte(army);
		req.nSize5 = req.nArmyData6.Length;
		TcpMsger.SendLogicData(req);
	}

	// 防守设置回应: the cave now holds our troops
	public void DefendArmyRst(byte[] buff)
	{
		STC_GAMECMD_DEFEND_GLOBAL_MINE_T sub_msg = DataConvert.ByteToStruct<STC_GAMECMD_DEFEND_GLOBAL_MINE_T>(buff);
		// Any non-zero result leaves occupy_cave_id as it was.
		if (sub_msg.nRst1 == 0)
			occupy_cave_id = sub_msg.nID2;
	}
	#endregion
}
