using System.Collections;
using GAMECMD;
using UnityEngine;

// 王国状态: the timed statuses of the kingdom (buffs, build half-time, protection), by excel id
public class KingdomStatusManager : MonoBehaviour
{
	public static KingdomStatusManager Instance 
	{ 
		get {
            if (mInst == null)
			{
				// Reuses an instance already in the scene, otherwise creates one that survives
				// scene loads.
				mInst = FindObjectOfType(typeof(KingdomStatusManager)) as KingdomStatusManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("KingdomStatusManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<KingdomStatusManager>();
				}
			}
			return mInst;
        }
    }
    private static KingdomStatusManager mInst = null;

	#region city
	// excel id -> StatusUnit; nLeftTime3 is kept as an absolute end time
	public Hashtable StatusMap = new Hashtable();

	// An inactive status comes back blank (nEventID1 == 0)
	public StatusUnit GetStatus(uint excel_id)
	{
		if (StatusMap.Contains(excel_id))
		{
			return (StatusUnit)StatusMap[excel_id];
		}
		return new StatusUnit();
	}
	#endregion

	#region deploy window
	void Start()
	{
		CTS_GAMECMD_GET_STATUS_T req;
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_STATUS;
		TcpMsger.SendLogicData(req);
	}

	// 状态列表: nLeftTime3 (seconds left) is kept as its absolute end (DataConvert.DateTimeToInt)
	public void GetStatusRst(byte[] buff)
	{
		STC_GAMECMD_GET_STATUS_T sub_msg = DataConvert.ByteToStruct<STC_GAMECMD_GET_STATUS_T>(buff);
		if (sub_msg.nRst1 != 0)
			return;
		byte[] data = U3dCmn.GetBodyAfter<STC_GAMECMD_GET_STATUS_T>(buff);
		int now = DataConvert.DateTimeToInt(System.DateTime.Now);
		StatusMap.Clear();
		foreach (StatusUnit unit in DataConvert.ByteToStructArray<StatusUnit>(data, sub_msg.nNum2))
		{
			StatusUnit end = unit;
			end.nLeftTime3 = (uint)(now + unit.nLeftTime3);
			StatusMap[unit.nExcelID2] = end;
		}
	}

	// 和平盾: seconds of protection left (0: not protected)
	public int GetProtectStatus()
	{
		StatusUnit unit = GetStatus((uint)CMNCMD.STATUS_TYPE.protect);
		int left = (int)unit.nLeftTime3 - DataConvert.DateTimeToInt(System.DateTime.Now);
		return unit.nEventID1 != 0 && left > 0 ? left : 0;
	}
	#endregion
}
