using UnityEngine;
using GAMECMD;

/// <summary>
/// The player's troops.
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

	#region barracks (issue 6)
	public System.Collections.Hashtable SoldierMap = new System.Collections.Hashtable();		// "ExcelID_Level" -> ArmyUnit
	public System.Collections.Generic.List<TrainUnit> TrainList = new System.Collections.Generic.List<TrainUnit>();
	public System.Collections.Generic.List<WaitTrainUnit> WaitTrainList = new System.Collections.Generic.List<WaitTrainUnit>();

	void Start()
	{
		GetSoldierInfo();
		GetTrainSoldierInfo();
	}

	// 获取士兵
	public void GetSoldierInfo()
	{
		CTS_GAMECMD_GET_ARMY_T req = new CTS_GAMECMD_GET_ARMY_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_ARMY;
		TcpMsger.SendLogicData<CTS_GAMECMD_GET_ARMY_T>(req);
	}

	public void GetSoldierInfoRst(byte[] buff)
	{
		STC_GAMECMD_GET_ARMY_T rst = DataConvert.ByteToStruct<STC_GAMECMD_GET_ARMY_T>(buff);
		if (rst.nRst1 != (int)STC_GAMECMD_GET_ARMY_T.enum_rst.RST_OK)
			return;
		SoldierMap.Clear();
		foreach (ArmyUnit unit in DataConvert.ByteToStructArray<ArmyUnit>(Rest(buff, U3dCmn.GetSizeofSimpleStructure<STC_GAMECMD_GET_ARMY_T>()), rst.nNum2))
			SoldierMap[unit.nExcelID1 + "_" + unit.nLevel2] = unit;
		U3dCmn.SendMessage("Army/BarrackWin", "RefreshTrainSoldierPanel");
	}

	// 获取训练队列: the batches in training, then the waiting ones
	public void GetTrainSoldierInfo()
	{
		CTS_GAMECMD_GET_TRAIN_ARMY_TE_T req = new CTS_GAMECMD_GET_TRAIN_ARMY_TE_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_TRAIN_ARMY_TE;
		TcpMsger.SendLogicData<CTS_GAMECMD_GET_TRAIN_ARMY_TE_T>(req);
	}

	public void GetTrainSoldierInfoRst(byte[] buff)
	{
		STC_GAMECMD_GET_TRAIN_ARMY_TE_T rst = DataConvert.ByteToStruct<STC_GAMECMD_GET_TRAIN_ARMY_TE_T>(buff);
		if (rst.nRst1 != (int)STC_GAMECMD_GET_TRAIN_ARMY_TE_T.enum_rst.RST_OK)
			return;
		byte[] data = Rest(buff, U3dCmn.GetSizeofSimpleStructure<STC_GAMECMD_GET_TRAIN_ARMY_TE_T>());
		TrainList.Clear();
		foreach (TrainUnit unit in DataConvert.ByteToStructArray<TrainUnit>(data, rst.nTrainingNum2))
		{
			TrainUnit train = unit;
			train.nLeftTime5 += (uint)DataConvert.DateTimeToInt(System.DateTime.Now);
			TrainList.Add(train);
		}
		data = Rest(data, rst.nTrainingNum2 * U3dCmn.GetSizeofSimpleStructure<TrainUnit>());
		WaitTrainList = new System.Collections.Generic.List<WaitTrainUnit>(DataConvert.ByteToStructArray<WaitTrainUnit>(data, rst.nWaitNum3));
		U3dCmn.SendMessage("Army/BarrackWin", "RefreshTrainSoldierPanel");
	}

	static byte[] Rest(byte[] buff, int from)
	{
		byte[] rest = new byte[buff.Length - from];
		System.Array.Copy(buff, from, rest, 0, rest.Length);
		return rest;
	}
	#endregion
}
