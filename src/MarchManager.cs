/*
 * Sends every march request and keeps four Hashtables of the player's ongoing marches. Each Start
 * method packs the chosen army into bytes and sends one START_COMBAT request. StartMarchRst takes
 * a reply's result code and, on success, asks for soldiers and all march lists again.
 * GetMarchSituation sends four separate requests, and each reply replaces one map through FillMap
 * before refreshing SoldierDeployWin.
 */
using UnityEngine;
using GAMECMD;

public class MarchManager : MonoBehaviour
{
	public static MarchManager instance 
	{ 
		get {
            // Same lookup-or-create pattern as the other managers, giving one persistent instance.
            if (mInst == null)
			{
				mInst = FindObjectOfType(typeof(MarchManager)) as MarchManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("MarchManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<MarchManager>();
				}
			}
			return mInst;
        }
    }
    private static MarchManager mInst = null;

	#region battle results
	// 刷新被围攻情况 (来袭的敌方部队)
	public void GetBesiegedSitutation()
	{
		CTS_GAMECMD_GET_DEFEND_MARCH_STATUS_T req;
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_DEFEND_MARCH_STATUS;
		TcpMsger.SendLogicData(req);
	}
	#endregion

	#region marches (deploy window)
	/// <summary>
	/// Each of the four maps is replaced, never merged, when its reply arrives, so it mirrors the
	/// server's latest answer.
	/// </summary>
	public System.Collections.Hashtable MarchMap = new System.Collections.Hashtable();		// 出征: nEventID1 -> AttackMarchStatus
	public System.Collections.Hashtable CollectMap = new System.Collections.Hashtable();	// 采集: nEventID1 -> CollectMarchStatus
	public System.Collections.Hashtable SentAssistMap = new System.Collections.Hashtable();	// 援助: nID2 -> SentAssistDefender
	/// <summary>
	/// Keyed by nCharID1 rather than an event id, so two records with one character id keep only
	/// the last.
	/// </summary>
	public System.Collections.Hashtable SiegeMap = new System.Collections.Hashtable();		// 攻城: nCharID1 -> SelfOccupy

	// 开打PVP (掠夺/占领)
	public void StartPvpMarch(CMNCMD.PVP_TYPE mode, uint pos_x, uint pos_y, ArmyDeploy[] army)
	{
		CTS_GAMECMD_START_COMBAT_PVP_T req;
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_START_COMBAT_PVP;
		req.nPosX3 = pos_x;
		req.nPosY4 = pos_y;
		// The PVP_TYPE value is sent as a plain uint.
		req.nMode5 = (uint)mode;
		// The army is packed first because the size field is the byte length of that packed data;
		// the same order holds in every Start method.
		req.ArmyData7 = DataConvert.StructArrayToByte(army);
		req.nSize6 = req.ArmyData7.Length;
		TcpMsger.SendLogicData(req);
	}

	// 营救 (派兵支援)
	public void StartRescueMarch(uint pos_x, uint pos_y, ulong account_id, ArmyDeploy[] army)
	{
		CTS_GAMECMD_START_COMBAT_RESCUE_T req;
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_START_COMBAT_RESCUE;
		req.nPosX3 = pos_x;
		req.nPosY4 = pos_y;
		req.nObjID5 = account_id;
		req.nArmyData7 = DataConvert.StructArrayToByte(army);
		req.nSize6 = req.nArmyData7.Length;
		TcpMsger.SendLogicData(req);
	}

	// 反击占领者 (id 0: the one occupying our city; assist_id 0: not one of its helpers)
	public void CounterSiege(uint id, ulong assist_id, ArmyDeploy[] army)
	{
		CTS_GAMECMD_START_COMBAT_COUNTER_T req;
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_START_COMBAT_COUNTER;
		req.nID3 = id;
		req.nAssistID4 = assist_id;
		req.ArmyData6 = DataConvert.StructArrayToByte(army);
		req.nSize5 = req.ArmyData6.Length;
		TcpMsger.SendLogicData(req);
	}

	// 攻击世界资源
	public void StartResMarch(uint pos_x, uint pos_y, ArmyDeploy[] army)
	{
		CTS_GAMECMD_START_COMBAT_WORLDRES_T req;
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_START_COMBAT_WORLDRES;
		req.nPosX3 = pos_x;
		req.nPosY4 = pos_y;
		req.ArmyData6 = DataConvert.StructArrayToByte(army);
		req.nSize5 = req.ArmyData6.Length;
		TcpMsger.SendLogicData(req);
	}

	// 攻击圣城 (小王冠战)
	public void StartHolyCityMarch(uint pos_x, uint pos_y, ArmyDeploy[] army)
	{
		// Same shape as StartResMarch apart from the command and the name of the army field.
		CTS_GAMECMD_START_COMBAT_CUP_WAR_T req;
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_START_COMBAT_CUP_WAR;
		req.nPosX3 = pos_x;
		req.nPosY4 = pos_y;
		req.nArmyData6 = DataConvert.StructArrayToByte(army);
		req.nSize5 = req.nArmyData6.Length;
		TcpMsger.SendLogicData(req);
	}

	// 攻击水晶矿 (钻石矿)
	public void StartCrystalMineMarch(uint pos_x, uint pos_y, ArmyDeploy[] army)
	{
		CTS_GAMECMD_START_COMBAT_DIAMOND_ORE_T req;
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_START_COMBAT_DIAMOND_ORE;
		req.nPosX3 = pos_x;
		req.nPosY4 = pos_y;
		req.nArmyData6 = DataConvert.StructArrayToByte(army);
		req.nSize5 = req.nArmyData6.Length;
		TcpMsger.SendLogicData(req);
	}

	// 驰援 (救援圣杯城): the server finds the city by its owner
	public void StartAssistMarch(uint pos_x, uint pos_y, ulong account_id, ArmyDeploy[] army)
	{
		CTS_GAMECMD_START_COMBAT_ASSIST_DEFENDER_T req;
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_START_COMBAT_ASSIST_DEFENDER;
		req.nObjID3 = account_id;
		req.nArmyData5 = DataConvert.StructArrayToByte(army);
		req.nSize4 = req.nArmyData5.Length;
		TcpMsger.SendLogicData(req);
	}

	// 巨龙攻城 (世界BOSS)
	public void StartDragonMarch(uint pos_x, uint pos_y, ArmyDeploy[] army)
	{
		CTS_GAMECMD_START_COMBAT_WORLD_BOSS_T req;
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_START_COMBAT_WORLD_BOSS;
		req.nPosX3 = pos_x;
		req.nPosY4 = pos_y;
		req.nArmyData6 = DataConvert.StructArrayToByte(army);
		req.nSize5 = req.nArmyData6.Length;
		TcpMsger.SendLogicData(req);
	}

	// 出征回应 (every START_COMBAT reply begins with nRst1): the troops left, so the army and the
	// marches are asked again; a refusal is shown
	public void StartMarchRst(int rst)
	{
		// Any nonzero code counts as a refusal and skips both refreshes.
		if (rst != 0)
		{
			// The warning template takes the code as its format argument, so the player sees the
			// server's number.
			U3dCmn.ShowWarnWindow(string.Format(U3dCmn.GetWarnErrTipFromMB(9101), rst));
			return;
		}
		SoldierManager.instance.GetSoldierInfo();
		GetMarchSituation();
	}

	// the wall's troops are a row of the situation list too: asked here, no window opens on the reply
	void Start()
	{
		GetMarchSituation();
		DefenseManager.Instance.GetDefenseData(false);
	}

	// 行军情况: marches, gatherings, sent assistance and occupied cities
	public void GetMarchSituation()
	{
		// Four independent requests; each successful reply re-initialises the deploy window, so it
		// can be refreshed up to four times per call.
		CTS_GAMECMD_GET_ATTACK_MARCH_STATUS_T march;
		march.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		march.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_ATTACK_MARCH_STATUS;
		TcpMsger.SendLogicData(march);
		CTS_GAMECMD_GET_COLLECT_MARCH_STATUS_T collect;
		collect.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		collect.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_COLLECT_MARCH_STATUS;
		TcpMsger.SendLogicData(collect);
		CTS_GAMECMD_GET_SENT_ASSIST_DEFENDER_T assist;
		assist.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		assist.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_SENT_ASSIST_DEFENDER;
		TcpMsger.SendLogicData(assist);
		CTS_GAMECMD_CITY_OCCUPY_GET_SELF_OCCUPY_T siege;
		siege.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		siege.nGameCmd2 = (uint)GAME_MSG.GAMECMD_CITY_OCCUPY_GET_SELF_OCCUPY;
		TcpMsger.SendLogicData(siege);
	}

	public void GetAttackMarchRst(byte[] buff)
	{
		STC_GAMECMD_GET_ATTACK_MARCH_STATUS_T sub_msg = DataConvert.ByteToStruct<STC_GAMECMD_GET_ATTACK_MARCH_STATUS_T>(buff);
		// Only a zero result rebuilds the map; on failure the old entries stay.
		if (sub_msg.nRst1 == 0)
			FillMap<STC_GAMECMD_GET_ATTACK_MARCH_STATUS_T, AttackMarchStatus>(MarchMap, buff, (int)sub_msg.nNum2, u => u.nEventID1);
	}

	public void GetCollectMarchRst(byte[] buff)
	{
		STC_GAMECMD_GET_COLLECT_MARCH_STATUS_T sub_msg = DataConvert.ByteToStruct<STC_GAMECMD_GET_COLLECT_MARCH_STATUS_T>(buff);
		if (sub_msg.nRst1 == 0)
			FillMap<STC_GAMECMD_GET_COLLECT_MARCH_STATUS_T, CollectMarchStatus>(CollectMap, buff, (int)sub_msg.nNum2, u => u.nEventID1);
	}

	public void GetSentAssistRst(byte[] buff)
	{
		STC_GAMECMD_GET_SENT_ASSIST_DEFENDER_T sub_msg = DataConvert.ByteToStruct<STC_GAMECMD_GET_SENT_ASSIST_DEFENDER_T>(buff);
		if (sub_msg.nRst1 == 0)
			FillMap<STC_GAMECMD_GET_SENT_ASSIST_DEFENDER_T, SentAssistDefender>(SentAssistMap, buff, (int)sub_msg.nNum2, u => u.nID2);
	}

	public void GetSelfOccupyRst(byte[] buff)
	{
		STC_GAMECMD_CITY_OCCUPY_GET_SELF_OCCUPY_T sub_msg = DataConvert.ByteToStruct<STC_GAMECMD_CITY_OCCUPY_GET_SELF_OCCUPY_T>(buff);
		// This reply keeps its count in nNum3, not nNum2 as the other three do.
		if (sub_msg.nRst1 == 0)
			FillMap<STC_GAMECMD_CITY_OCCUPY_GET_SELF_OCCUPY_T, SelfOccupy>(SiegeMap, buff, (int)sub_msg.nNum3, u => u.nCharID1);
	}

	// the num records after the reply's head replace the map; an open deploy window shows them
	void FillMap<H, T>(System.Collections.Hashtable map, byte[] buff, int num, System.Func<T, object> key)
	{
		// Clearing first means an id absent from the reply disappears, and a repeated key keeps
		// the last record.
		map.Clear();
		// H names the reply's head struct that GetBodyAfter skips; key picks each record's map
		// key, such as nEventID1 for marches.
		foreach (T unit in DataConvert.ByteToStructArray<T>(U3dCmn.GetBodyAfter<H>(buff), num))
			map[key(unit)] = unit;
		// Sent even when the map ends up empty, so the window also sees cleared lists.
		U3dCmn.SendMessage("March/SoldierDeployWin", "InitialData");
	}
	#endregion
}
