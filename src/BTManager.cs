/*
 * Keeps one treasure-hunt manager alive across scenes, opens the stage window, keeps the latest
 * troop status reply in bt_status, and sends the troop deployment. The deployment packs the army
 * array to bytes and sends the byte count with it.
 */
using UnityEngine;

// 寻宝 (buried treasure)
public class BTManager : MonoBehaviour
{
	public static BTManager instance 
	{ 
		get {
            if (mInst == null)
			{
				// Reuses an instance already in the scene, otherwise creates one that survives
				// scene loads.
				mInst = FindObjectOfType(typeof(BTManager)) as BTManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("BTManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<BTManager>();
				}
			}
			return mInst;
        }
    }
    private static BTManager mInst = null;

	#region city
	public void OpenBTStageWin()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("BuriedTreasure/BTStageWin");
		// Unlike the windows' own OpenWindow methods, this does not return the created object.
		if (go != null)
		{
			go.transform.localPosition = new Vector3(0f, 0f, CommonData.GetDepth());
		}
	}
	#endregion

	#region deploy window
	public GAMECMD.STC_GAMECMD_GET_BURIED_TREASURE_STATUS_T bt_status;	// 寻宝队伍状态

	public void GetBTStatusRst(byte[] buff)
	{
		// Each status reply replaces the whole stored struct.
		bt_status = DataConvert.ByteToStruct<GAMECMD.STC_GAMECMD_GET_BURIED_TREASURE_STATUS_T>(buff);
	}

	// 寻宝部队部署
	public void ReqDeployTroops(GAMECMD.ArmyDeploy[] army)
	{
		GAMECMD.CTS_GAMECMD_BURIED_TREASURE_CONFIG_ARMY_T req;
		req.nCmd1 = (byte)GAMECMD.HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAMECMD.GAME_MSG.GAMECMD_BURIED_TREASURE_CONFIG_ARMY;
		req.ArmyBuff4 = DataConvert.StructArrayToByte(army);
		req.nSize3 = req.ArmyBuff4.Length;
		TcpMsger.SendLogicData(req);
	}
	#endregion
}
