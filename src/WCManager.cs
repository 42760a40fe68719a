/*
 * Holds the world-conquest state, sends the request that starts a stage fight and turns the result
 * push into a replay. All of this lives on one component that is found or made on first use.
 * wc_status is filled elsewhere and can be changed by result handling; the BattleTests expect a WC
 * win to take nLeftNum6 from 4 to 3.
 */
using UnityEngine;
using GAMECMD;

public class WCManager : MonoBehaviour
{
	public static WCManager instance 
	{ 
		get {
            if (mInst == null)
			{
				// A WCManager already in the scene is preferred. Only when there is none is a new
				// object made, and that object is kept across scene loads.
				mInst = FindObjectOfType(typeof(WCManager)) as WCManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("WCManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<WCManager>();
				}
			}
			return mInst;
        }
    }
    private static WCManager mInst = null;

	#region battle results
	public STC_GAMECMD_GET_WORLD_CONQUEST_STATUS_T wc_status;	// 世界征服状态
	public uint now_stage;	// 当前正在打的关卡

	// 战斗结果: the head, then the combat log that the replay plays
	public void CombatResultRst(byte[] buff)
	{
		// GetBodyAfter skips the result head, so only the combat log reaches CombatDataConvert. A
		// log of the wrong length comes back with a null AttackArmyArray, and then no replay is
		// launched.
		CombatData combat_data = BattleManager.Instance.CombatDataConvert(U3dCmn.GetBodyAfter<STC_GAMECMD_COMBAT_RESULT_WORLDCONQUEST_T>(buff));
		if (combat_data.AttackArmyArray != null)
			BattleManager.Instance.LaunchWCBattleWin(combat_data);
	}
	#endregion

	#region deploy window
	// 独自挑战一关 (no friend's shadow helps)
	public void StartCombatSelf(uint stage, ArmyDeploy[] army)
	{
		// Recorded before the request goes out, so it is already set when any reply arrives.
		now_stage = stage;
		CTS_GAMECMD_START_COMBAT_WORLDCONQUEST_T req;
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_START_COMBAT_WORLDCONQUEST;
		req.nStage3 = stage;
		req.bAutoCreate4 = 0;
		req.nShadowID5 = 0;
		req.nArmyData7 = DataConvert.StructArrayToByte(army);
		// The size is the byte length of the packed deploy array, so it can only be set after
		// nArmyData7.
		req.nSize6 = req.nArmyData7.Length;
		TcpMsger.SendLogicData(req);
	}
	#endregion
}
