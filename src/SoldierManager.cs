/*
 * Keeps the player's soldiers, wounded soldiers and training queues as the server last reported
 * them, and sends the soldier-related game commands. Each request method sends a command through
 * TcpMsger. The matching Rst method parses the reply bytes, replaces or patches the maps and
 * lists, and sends a message to the barracks or deploy window. The army reply carries the wounded
 * records in the same buffer, so SoldierMap and HurtSoldierMap are rebuilt together. MaxForce
 * builds a slot table from SoldierMap, and ArmyUnitToDeploy turns such a table into the wire
 * array.
 */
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

	#region wall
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

	// nNum2 ArmyUnit records follow the head, then nHurtNum3 wounded
	public void GetSoldierInfoRst(byte[] buff)
	{
		STC_GAMECMD_GET_ARMY_T sub_msg = DataConvert.ByteToStruct<STC_GAMECMD_GET_ARMY_T>(buff);
		// A failed reply leaves both SoldierMap and HurtSoldierMap untouched.
		if (sub_msg.nRst1 != 0)
			return;
		// The body holds the army records followed by the wounded records. The whole slice is
		// passed on, so GetHurtSoldierInfo has to skip the army part itself.
		byte[] data = U3dCmn.GetBodyAfter<STC_GAMECMD_GET_ARMY_T>(buff);
		SoldierMap.Clear();
		// Keys join excel id and level, so excel 101 at level 3 gives "101_3". If a pair repeats
		// in the reply, the last record wins.
		foreach (ArmyUnit unit in DataConvert.ByteToStructArray<ArmyUnit>(data, sub_msg.nNum2))
			SoldierMap[unit.nExcelID1 + "_" + unit.nLevel2] = unit;
		GetHurtSoldierInfo(data, sub_msg.nNum2, sub_msg.nHurtNum3);
		RefreshTrainPanel();
	}

	// 部署表 (格子 row*3+col -> ArmyUnit) 转成协议的部署数组, 按格子顺序
	public ArmyDeploy[] ArmyUnitToDeploy(System.Collections.Hashtable soldier_map)
	{
		// Keys must be int slot numbers; any other key type fails the cast in this foreach. An
		// empty table gives an empty array.
		System.Collections.Generic.List<int> keys = new System.Collections.Generic.List<int>();
		foreach (int key in soldier_map.Keys)
			keys.Add(key);
		// Sorting puts the array in slot order, whatever order the Hashtable enumerates in.
		keys.Sort();
		ArmyDeploy[] army = new ArmyDeploy[keys.Count];
		for (int i = 0; i < keys.Count; i++)
		{
			ArmyUnit unit = (ArmyUnit)soldier_map[keys[i]];
			// A slot splits into row and column with three columns per row: slot 7 gives row 2,
			// column 1.
			army[i].nRow1 = keys[i] / 3;
			army[i].nCol2 = keys[i] % 3;
			army[i].nExcelID3 = unit.nExcelID1;
			army[i].nLevel4 = unit.nLevel2;
			army[i].nNum5 = unit.nNum3;
		}
		return army;
	}
	#endregion

	#region skills
	// 上传部队影子战力
	public void UploadArmyShadow()
	{
		CTS_GAMECMD_UPLOAD_SHADOW_T kCmd = new CTS_GAMECMD_UPLOAD_SHADOW_T();
		kCmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		kCmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_UPLOAD_SHADOW;
		TcpMsger.SendLogicData<CTS_GAMECMD_UPLOAD_SHADOW_T>(kCmd);
	}
	#endregion

	#region barracks
	/// <summary>
	/// Batches now in training. After GetTrainSoldierInfoRst, each nLeftTime5 holds an end time
	/// rather than seconds left.
	/// </summary>
	public System.Collections.Generic.List<TrainUnit> TrainList = new System.Collections.Generic.List<TrainUnit>();
	/// <summary>
	/// Waiting batches, in the order the server sent them.
	/// </summary>
	public System.Collections.Generic.List<WaitTrainUnit> WaitTrainList = new System.Collections.Generic.List<WaitTrainUnit>();

	/// <summary>
	/// Runs once when the component starts. Both replies arrive later through their Rst methods.
	/// The subscription makes every player-data refresh repaint the train panel as well.
	/// </summary>
	void Start()
	{
		GetSoldierInfo();
		GetTrainSoldierInfo();
		PlayerInfoManager.instance.RefreshPlayerDataCallBack += RefreshTrainPanel;
	}

	// an open train panel follows the army and the stocks
	void RefreshTrainPanel()
	{
		// The message is sent only while the barracks shows its train UI.
		if (BarrackWin.ShowTrainSoldierUI)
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

	// nLeftTime5 is kept as the absolute end
	public void GetTrainSoldierInfoRst(byte[] buff)
	{
		STC_GAMECMD_GET_TRAIN_ARMY_TE_T rst = DataConvert.ByteToStruct<STC_GAMECMD_GET_TRAIN_ARMY_TE_T>(buff);
		if (rst.nRst1 != (int)STC_GAMECMD_GET_TRAIN_ARMY_TE_T.enum_rst.RST_OK)
			return;
		// Training records start right after the fixed head, and waiting records start after
		// nTrainingNum2 training records. For example, a 12-byte head, a 20-byte TrainUnit and 3
		// batches put the waiting records at byte 72.
		int head_len = U3dCmn.GetSizeofSimpleStructure<STC_GAMECMD_GET_TRAIN_ARMY_TE_T>();
		int wait_at = head_len + rst.nTrainingNum2 * U3dCmn.GetSizeofSimpleStructure<TrainUnit>();
		byte[] data = U3dCmn.GetBytesFrom(buff, head_len);
		TrainList.Clear();
		foreach (TrainUnit unit in DataConvert.ByteToStructArray<TrainUnit>(data, rst.nTrainingNum2))
		{
			TrainUnit train = unit;
			// Adds the current DataConvert time to the seconds left: 300 seconds left at time 1000
			// is stored as 1300.
			train.nLeftTime5 += (uint)DataConvert.DateTimeToInt(System.DateTime.Now);
			TrainList.Add(train);
		}
		data = U3dCmn.GetBytesFrom(buff, wait_at);
		// A fresh list replaces the old one, so references taken before this reply still see the
		// old batches.
		WaitTrainList = new System.Collections.Generic.List<WaitTrainUnit>(DataConvert.ByteToStructArray<WaitTrainUnit>(data, rst.nWaitNum3));
		U3dCmn.SendMessage("Army/BarrackWin", "RefreshData");
	}

	// 训练士兵
	public void TrainSoldier(uint excel_id, uint level, uint num)
	{
		CTS_GAMECMD_CONSCRIPT_ARMY_T req;
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_CONSCRIPT_ARMY;
		req.nExcelID3 = excel_id;
		req.nLevel4 = level;
		req.nNum5 = num;
		TcpMsger.SendLogicData(req);
		LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_CONSCRIPT_ARMY);
	}

	// The resources are the stocks left; the new batch comes with the training list, asked again
	public void TrainSoldierRst(byte[] buff)
	{
		STC_GAMECMD_CONSCRIPT_ARMY_T rst = DataConvert.ByteToStruct<STC_GAMECMD_CONSCRIPT_ARMY_T>(buff);
		switch (rst.nRst1)
		{
			case (int)STC_GAMECMD_CONSCRIPT_ARMY_T.enum_rst.RST_OK:
				// The reply's stocks overwrite the local values rather than being subtracted from
				// them.
				CommonData.player_online_info.Food = rst.nFood8;
				CommonData.player_online_info.Wood = rst.nWood9;
				CommonData.player_online_info.Ore = rst.nOre10;
				CommonData.player_online_info.Gold = rst.nGold11;
				PlayerInfoManager.instance.RefreshPlayerDataUI();
				GetTrainSoldierInfo();
				// The training panel opens at once, before the new queue arrives. The RefreshData
				// message from GetTrainSoldierInfoRst repaints it later.
				U3dCmn.SendMessage("Army/BarrackWin", "ShowTrainingPanel");
				break;
			case (int)STC_GAMECMD_CONSCRIPT_ARMY_T.enum_rst.RST_WAIT_QUEUE_FULL:
				U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.TRAIN_QUEUE_IS_FULL));
				break;
			case (int)STC_GAMECMD_CONSCRIPT_ARMY_T.enum_rst.RST_RES:
				U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.RES_NOT_ENOUGH));
				break;
			default:
				// Any other code is formatted into text 1608, so the raw result number is shown.
				U3dCmn.ShowWarnWindow(string.Format(U3dCmn.GetWarnErrTipFromMB(1608), rst.nRst1));
				break;
		}
	}
	#endregion

	#region deploy window (wounded, max force, healing)
	// 伤兵: "<excel>_<level>" -> HurtArmyUnit
	public System.Collections.Hashtable HurtSoldierMap = new System.Collections.Hashtable();

	/// <summary>
	/// Skips army_num ArmyUnit records to reach the wounded ones; for example, 4 records of 16
	/// bytes put the wounded at byte 64. Keys use the same excel_level form as SoldierMap, so
	/// TreatSoldierRst can move soldiers between the two maps.
	/// </summary>
	void GetHurtSoldierInfo(byte[] data, int army_num, int hurt_num)
	{
		int army_len = army_num * U3dCmn.GetSizeofSimpleStructure<ArmyUnit>();
		byte[] hurt = U3dCmn.GetBytesFrom(data, army_len);
		HurtSoldierMap.Clear();
		foreach (HurtArmyUnit unit in DataConvert.ByteToStructArray<HurtArmyUnit>(hurt, hurt_num))
			HurtSoldierMap[unit.nExcelID1 + "_" + unit.nLevel2] = unit;
	}

	// 最大兵力: the owned troops, strongest (ATK) first, fill the slots in order, each slot at most
	// the command (统帅) in soldiers; no command, no troops
	public System.Collections.Hashtable MaxForce()
	{
		System.Collections.Hashtable select = new System.Collections.Hashtable();
		// Command is the base plus the bonus, floored at 0 before the unsigned cast so a negative
		// sum cannot wrap into a huge cap.
		uint com = (uint)System.Math.Max(0, U3dCmn.GetComOfChar() + U3dCmn.GetAddCom());
		if (com == 0)
			return select;
		System.Collections.Generic.List<ArmyUnit> units = new System.Collections.Generic.List<ArmyUnit>();
		foreach (ArmyUnit unit in SoldierMap.Values)
			units.Add(unit);
		// Compares b to a to sort by table ATK from highest to lowest. List.Sort is unstable, so
		// units with equal ATK have no fixed order.
		units.Sort((a, b) => U3dCmn.GetSoldierInfoFromMb((int)b.nExcelID1, (int)b.nLevel2).ATK.CompareTo(U3dCmn.GetSoldierInfoFromMb((int)a.nExcelID1, (int)a.nLevel2).ATK));
		int pos = 0;
		foreach (ArmyUnit unit in units)
		{
			// Spreads one unit over consecutive slots in chunks of at most com, until its soldiers
			// or the slots run out. For example, 250 soldiers with command 100 fill three slots
			// with 100, 100 and 50. A unit with zero soldiers takes no slot, and once pos reaches
			// POSITION_NUM the remaining units add nothing.
			for (uint left = unit.nNum3; left > 0 && pos < SoldierDeployPanel.POSITION_NUM; pos++)
			{
				// ArmyUnit is a struct, so slot is a copy and changing its count leaves SoldierMap
				// untouched.
				ArmyUnit slot = unit;
				slot.nNum3 = System.Math.Min(left, com);
				left -= slot.nNum3;
				select[pos] = slot;
			}
		}
		// Keys are slot numbers counted from 0, the form ArmyUnitToDeploy expects.
		return select;
	}

	// the treasure team and the cave's defenders take the strongest troops the same way
	public System.Collections.Hashtable MaxForceBTDefense()
	{
		return MaxForce();
	}

	/// <summary>
	/// The alliance crystal deployment uses the same strongest-first selection.
	/// </summary>
	public System.Collections.Hashtable MaxForceAllianceCrystal()
	{
		return MaxForce();
	}

	// 治疗伤兵 (treat_type: CMNCMD.TREAT)
	public void TreatSoldier(uint excel_id, uint level, uint num, int treat_type)
	{
		CTS_GAMECMD_HEAL_ARMY_T req;
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_HEAL_ARMY;
		req.nExcelID3 = excel_id;
		req.nLevel4 = level;
		req.nNum5 = num;
		// The treat type travels in the bUseDiamond6 byte, so its value must fit 0 to 255.
		req.bUseDiamond6 = (byte)treat_type;
		TcpMsger.SendLogicData(req);
	}

	// healed soldiers leave the wounded and join the army; the reply gives the gold and diamonds spent
	public void TreatSoldierRst(byte[] buff)
	{
		STC_GAMECMD_HEAL_ARMY_T sub_msg = DataConvert.ByteToStruct<STC_GAMECMD_HEAL_ARMY_T>(buff);
		// A diamond shortage opens the recharge prompt instead of an error window.
		if (sub_msg.nRst1 == (int)STC_GAMECMD_HEAL_ARMY_T.enum_rst.RST_DIAMOND)
		{
			U3dCmn.ShowRechargePromptWindow();
			return;
		}
		if (sub_msg.nRst1 != 0)
		{
			// Other failures show text 9102 with the raw result code.
			U3dCmn.ShowWarnWindow(string.Format(U3dCmn.GetWarnErrTipFromMB(9102), sub_msg.nRst1));
			return;
		}
		string key = sub_msg.nExcelID2 + "_" + sub_msg.nLevel3;
		if (HurtSoldierMap.Contains(key))
		{
			HurtArmyUnit hurt = (HurtArmyUnit)HurtSoldierMap[key];
			// Takes away at most the wounded count, so the count never goes below zero. Healing 30
			// of 20 wounded leaves 0, and the entry is then removed.
			hurt.nNum3 -= System.Math.Min(hurt.nNum3, sub_msg.nNum4);
			if (hurt.nNum3 > 0)
				HurtSoldierMap[key] = hurt;
			else
				HurtSoldierMap.Remove(key);
		}
		// A soldier type not yet owned starts from a blank ArmyUnit, and its id and level are
		// filled in below.
		ArmyUnit army = SoldierMap.Contains(key) ? (ArmyUnit)SoldierMap[key] : new ArmyUnit();
		army.nExcelID1 = sub_msg.nExcelID2;
		army.nLevel2 = sub_msg.nLevel3;
		army.nNum3 += sub_msg.nNum4;
		SoldierMap[key] = army;
		// Gold drops by the reply's cost but is clamped at zero: 40 gold with a cost of 50 leaves
		// 0.
		CommonData.player_online_info.Gold -= System.Math.Min(CommonData.player_online_info.Gold, sub_msg.nGold6);
		PlayerInfoManager.instance.SubDiamonds(sub_msg.nDiamond5);
		// The deploy window rereads both maps after they change.
		U3dCmn.SendMessage("March/SoldierDeployWin", "InitialData");
	}
	#endregion
}
