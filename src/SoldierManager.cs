using UnityEngine;
using GAMECMD;

/// <summary>
/// The player's troops. The skill replies ask it to upload the army's shadow (its fighting power).
/// </summary>
public class SoldierManager : MonoBehaviour
{
	public static SoldierManager instance 
	{ 
		get {
            if (mInst == null)
			{
				// Reuses an instance already in the scene, otherwise creates one that survives
				// scene loads.
				mInst = FindObjectOfType(typeof(SoldierManager)) as SoldierManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("SoldierManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<SoldierManager>();
				}
			}
			return mInst;
        }
    }
    private static SoldierManager mInst = null;

	#region wall (issue 8)
	// 拥有的士兵: "<excel>_<level>" -> ArmyUnit
	public System.Collections.Hashtable SoldierMap = new System.Collections.Hashtable();

	// 请求士兵列表
	public void GetSoldierInfo()
	{
		CTS_GAMECMD_GET_ARMY_T kCmd = new CTS_GAMECMD_GET_ARMY_T();
		kCmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		kCmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_ARMY;
		TcpMsger.SendLogicData<CTS_GAMECMD_GET_ARMY_T>(kCmd);
	}

	// nNum2 ArmyUnit records follow the head (the wounded after them are not kept here)
	public void GetSoldierInfoRst(byte[] buff)
	{
		STC_GAMECMD_GET_ARMY_T sub_msg = DataConvert.ByteToStruct<STC_GAMECMD_GET_ARMY_T>(buff);
		if (sub_msg.nRst1 != 0)
			return;
		int head_len = U3dCmn.GetSizeofSimpleStructure<STC_GAMECMD_GET_ARMY_T>();
		byte[] data = new byte[buff.Length - head_len];
		System.Array.Copy(buff, head_len, data, 0, data.Length);
		SoldierMap.Clear();
		foreach (ArmyUnit unit in DataConvert.ByteToStructArray<ArmyUnit>(data, sub_msg.nNum2))
			SoldierMap[unit.nExcelID1 + "_" + unit.nLevel2] = unit;
	}

	// 部署表 (格子 row*3+col -> ArmyUnit) 转成协议的部署数组, 按格子顺序
	public ArmyDeploy[] ArmyUnitToDeploy(System.Collections.Hashtable soldier_map)
	{
		System.Collections.Generic.List<int> keys = new System.Collections.Generic.List<int>();
		foreach (int key in soldier_map.Keys)
			keys.Add(key);
		keys.Sort();
		ArmyDeploy[] army = new ArmyDeploy[keys.Count];
		for (int i = 0; i < keys.Count; i++)
		{
			ArmyUnit unit = (ArmyUnit)soldier_map[keys[i]];
			army[i].nRow1 = keys[i] / 3;
			army[i].nCol2 = keys[i] % 3;
			army[i].nExcelID3 = unit.nExcelID1;
			army[i].nLevel4 = unit.nLevel2;
			army[i].nNum5 = unit.nNum3;
		}
		return army;
	}
	#endregion

	#region skills (issue 3)
	// 上传部队影子战力
	public void UploadArmyShadow()
	{
		CTS_GAMECMD_UPLOAD_SHADOW_T kCmd = new CTS_GAMECMD_UPLOAD_SHADOW_T();
		kCmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		kCmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_UPLOAD_SHADOW;
		TcpMsger.SendLogicData<CTS_GAMECMD_UPLOAD_SHADOW_T>(kCmd);
	}
	#endregion

	#region barracks (issue 6)
	public System.Collections.Generic.List<TrainUnit> TrainList = new System.Collections.Generic.List<TrainUnit>();
	public System.Collections.Generic.List<WaitTrainUnit> WaitTrainList = new System.Collections.Generic.List<WaitTrainUnit>();

	void Start()
	{
		GetSoldierInfo();
		GetTrainSoldierInfo();
	}

	// 获取训练队列: the batches in training, then the waiting ones
	public void GetTrainSoldierInfo()
	{
		CTS_GAMECMD_GET_TRAIN_ARMY_TE_T req = new CTS_GAMECMD_GET_TRAIN_ARMY_TE_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_TRAIN_ARMY_TE;
		TcpMsger.SendLogicData<CTS_GAMECMD_GET_TRAIN_ARMY_TE_T>(req);
	}

	// nLeftTime5 is kept as the absolute end
	public void GetTrainSoldierInfoRst(byte[] buff)
	{
		STC_GAMECMD_GET_TRAIN_ARMY_TE_T rst = DataConvert.ByteToStruct<STC_GAMECMD_GET_TRAIN_ARMY_TE_T>(buff);
		if (rst.nRst1 != (int)STC_GAMECMD_GET_TRAIN_ARMY_TE_T.enum_rst.RST_OK)
			return;
		int head_len = U3dCmn.GetSizeofSimpleStructure<STC_GAMECMD_GET_TRAIN_ARMY_TE_T>();
		int wait_at = head_len + rst.nTrainingNum2 * U3dCmn.GetSizeofSimpleStructure<TrainUnit>();
		byte[] data = new byte[buff.Length - head_len];
		System.Array.Copy(buff, head_len, data, 0, data.Length);
		TrainList.Clear();
		foreach (TrainUnit unit in DataConvert.ByteToStructArray<TrainUnit>(data, rst.nTrainingNum2))
		{
			TrainUnit train = unit;
			train.nLeftTime5 += (uint)DataConvert.DateTimeToInt(System.DateTime.Now);
			TrainList.Add(train);
		}
		data = new byte[buff.Length - wait_at];
		System.Array.Copy(buff, wait_at, data, 0, data.Length);
		WaitTrainList = new System.Collections.Generic.List<WaitTrainUnit>(DataConvert.ByteToStructArray<WaitTrainUnit>(data, rst.nWaitNum3));
	}
	#endregion
}
