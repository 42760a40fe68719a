/*
 * Mirrors the player's technologies and research queues from server replies and pushes, and sends
 * the research, instant research and cancel commands. Start asks for the tech list and the
 * research times. Each reply handler rebuilds or patches TechMap, ResearchList or WaitList, then
 * sends RefreshData to the university window. When a running research is cancelled or finishes,
 * the server may start the next queued one. StartQueued then moves that research from WaitList
 * into ResearchList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GAMECMD;
using UnityEngine;

/// <summary>
/// The player's techs by excel id, the running researches and the research wait queue, kept from
/// the server's replies. A running research keeps in nLeftTime4 its absolute end time (DataConvert
/// seconds), which TechItem counts down to.
/// </summary>
public class TechnologyManager : MonoBehaviour
{
	public static TechnologyManager instance 
	{ 
		get {
			if (mInst == null)
			{
				mInst = FindObjectOfType(typeof(TechnologyManager)) as TechnologyManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("TechnologyManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<TechnologyManager>();
				}
			}
			return mInst;
		}
	}
	private static TechnologyManager mInst = null;

	public Hashtable TechMap = new Hashtable();								// excel id -> TechnologyUnit
	public List<ResearchTimeEvent> ResearchList = new List<ResearchTimeEvent>();	// 研究中
	public List<ResearchWaitUnit> WaitList = new List<ResearchWaitUnit>();		// 等待队列

	void Start()
	{
		ReqTechnology();
		ReqResearchTe();
	}

	/// <summary>
	/// The current time in DataConvert seconds. Every stored end time is measured against this.
	/// </summary>
	static int Now()
	{
		return DataConvert.DateTimeToInt(DateTime.Now);
	}

	// The tech's level as the server gave it; a blank unit when it was never researched
	public TechnologyUnit GetTopTech(uint excel_id)
	{
		// Keys are uint, and the Hashtable compares boxed values by type, so a lookup with an int
		// of the same value would miss.
		if (TechMap.Contains(excel_id))
			return (TechnologyUnit)TechMap[excel_id];
		return new TechnologyUnit();
	}

	/// <summary>
	/// Builds a unit from the id and level and overwrites any stored one, adding it when missing.
	/// </summary>
	void SetTech(uint excel_id, uint level)
	{
		TechnologyUnit unit = new TechnologyUnit();
		unit.nExcelID1 = excel_id;
		unit.nLevel2 = level;
		TechMap[excel_id] = unit;
	}

	/// <summary>
	/// end_time is an absolute time and is stored in nLeftTime4; total_time is kept in nTotalTime5.
	/// </summary>
	void AddEvent(ulong event_id, uint excel_id, uint level, int end_time, uint total_time)
	{
		ResearchTimeEvent te = new ResearchTimeEvent();
		te.nEventID1 = event_id;
		te.nExcelID2 = excel_id;
		te.nLevel3 = level;
		te.nLeftTime4 = (uint)end_time;
		te.nTotalTime5 = total_time;
		ResearchList.Add(te);
	}

	// A queued research that the server started: it leaves the queue and runs until end_time
	void StartQueued(ulong event_id, uint queue_id, uint excel_id, uint level, uint end_time)
	{
		// An event id of 0 means nothing was started from the queue, so both lists stay as they
		// are.
		if (event_id == 0)
			return;
		WaitList.RemoveAll(w => w.nID1 == queue_id);
		// The seconds remaining, floored at 0, become the event's total time: end 1500 at now 1200
		// gives 300.
		int left = (int)end_time - Now();
		AddEvent(event_id, excel_id, level, (int)end_time, (uint)(left > 0 ? left : 0));
	}

	void RefreshUI()
	{
		U3dCmn.SendMessage("Technology/UniversityWin", "RefreshData");
	}

	public void ReqTechnology()
	{
		CTS_GAMECMD_GET_TECHNOLOGY_T req = new CTS_GAMECMD_GET_TECHNOLOGY_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_TECHNOLOGY;
		TcpMsger.SendLogicData<CTS_GAMECMD_GET_TECHNOLOGY_T>(req);
	}

	public void ReqTechnologyRst(byte[] buff)
	{
		STC_GAMECMD_GET_TECHNOLOGY_T rst = DataConvert.ByteToStruct<STC_GAMECMD_GET_TECHNOLOGY_T>(buff);
		// A failed reply keeps the previous map.
		if (rst.nRst1 != 0)
			return;
		TechMap.Clear();
		// The body holds nNum2 units after the fixed head. If an excel id repeats, the last unit
		// wins.
		foreach (TechnologyUnit unit in DataConvert.ByteToStructArray<TechnologyUnit>(U3dCmn.GetBodyAfter<STC_GAMECMD_GET_TECHNOLOGY_T>(buff), rst.nNum2))
			TechMap[unit.nExcelID1] = unit;
		RefreshUI();
	}

	public void ReqResearchTe()
	{
		CTS_GAMECMD_GET_RESEARCH_TE_T req = new CTS_GAMECMD_GET_RESEARCH_TE_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_RESEARCH_TE;
		TcpMsger.SendLogicData<CTS_GAMECMD_GET_RESEARCH_TE_T>(req);
	}

	// 研究中 then 等待; the time left becomes an end time
	public void ReqResearchTeRst(byte[] buff)
	{
		STC_GAMECMD_GET_RESEARCH_TE_T rst = DataConvert.ByteToStruct<STC_GAMECMD_GET_RESEARCH_TE_T>(buff);
		if (rst.nRst1 != (int)STC_GAMECMD_GET_RESEARCH_TE_T.enum_rst.RST_OK)
			return;
		byte[] data = U3dCmn.GetBodyAfter<STC_GAMECMD_GET_RESEARCH_TE_T>(buff);
		// Both lists are cleared only after the result check, so a failed reply keeps the previous
		// state.
		ResearchList.Clear();
		WaitList.Clear();
		foreach (ResearchTimeEvent te in DataConvert.ByteToStructArray<ResearchTimeEvent>(data, rst.nResearchingNum2))
			AddEvent(te.nEventID1, te.nExcelID2, te.nLevel3, Now() + (int)te.nLeftTime4, te.nTotalTime5);
		// Waiting records follow the nResearchingNum2 research records in the same body.
		int te_len = rst.nResearchingNum2 * U3dCmn.GetSizeofSimpleStructure<ResearchTimeEvent>();
		byte[] wait = U3dCmn.GetBytesFrom(data, te_len);
		WaitList.AddRange(DataConvert.ByteToStructArray<ResearchWaitUnit>(wait, rst.nWaitNum3));
		RefreshUI();
	}

	public void ReqResearchTech(uint excel_id)
	{
		CTS_GAMECMD_RESEARCH_T req = new CTS_GAMECMD_RESEARCH_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_RESEARCH;
		req.nExcelID3 = excel_id;
		TcpMsger.SendLogicData<CTS_GAMECMD_RESEARCH_T>(req);
		LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_RESEARCH);
	}

	// Started (an event) or queued; the resources are the stocks left, as in the build reply
	public void ReqResearchTechRst(byte[] buff)
	{
		STC_GAMECMD_RESEARCH_T rst = DataConvert.ByteToStruct<STC_GAMECMD_RESEARCH_T>(buff);
		switch (rst.nRst1)
		{
			case (int)STC_GAMECMD_RESEARCH_T.enum_rst.RST_OK:
				// A non-zero event id means the research started at once. Otherwise it joined the
				// wait queue under nQueueID3.
				if (rst.nEventID2 != 0)
				{
					// nTime6 serves as both the total time and, added to now, the end time.
					AddEvent(rst.nEventID2, rst.nExcelID4, rst.nLevel5, Now() + (int)rst.nTime6, rst.nTime6);
				}
				else
				{
					ResearchWaitUnit wait = new ResearchWaitUnit();
					wait.nID1 = rst.nQueueID3;
					wait.nExcelID2 = rst.nExcelID4;
					wait.nLevel3 = rst.nLevel5;
					WaitList.Add(wait);
				}
				// The reply's stocks overwrite the local values rather than being subtracted from
				// them.
				CommonData.player_online_info.Food = rst.nFood7;
				CommonData.player_online_info.Wood = rst.nWood8;
				CommonData.player_online_info.Ore = rst.nOre9;
				CommonData.player_online_info.Gold = rst.nGold10;
				PlayerInfoManager.instance.RefreshPlayerDataUI();
				// back to the list, which now shows the research
				ResearchTechPanel panel = FindObjectOfType(typeof(ResearchTechPanel)) as ResearchTechPanel;
				// The panel is closed only if one is open.
				if (panel != null)
					panel.CloseResearchTechWin();
				break;
			case (int)STC_GAMECMD_RESEARCH_T.enum_rst.RST_WAIT_QUEUE_FULL:
				U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.RESEARCH_QUEUE_IS_FULL));
				break;
			case (int)STC_GAMECMD_RESEARCH_T.enum_rst.RST_RES_NOT_ENOUGH:
				U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.RES_NOT_ENOUGH));
				break;
			default:
				U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.UNKNOWN_ERR));
				break;
		}
	}

	public void InstantResearchTech(uint excel_id)
	{
		CTS_GAMECMD_DIRECT_RESEARCH_T req = new CTS_GAMECMD_DIRECT_RESEARCH_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_DIRECT_RESEARCH;
		req.nExcelID3 = excel_id;
		TcpMsger.SendLogicData<CTS_GAMECMD_DIRECT_RESEARCH_T>(req);
		LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_DIRECT_RESEARCH);
	}

	// The tech is at its new level at once; the open research panel previews the next one
	public void InstantResearchTechRst(byte[] buff)
	{
		STC_GAMECMD_DIRECT_RESEARCH_T rst = DataConvert.ByteToStruct<STC_GAMECMD_DIRECT_RESEARCH_T>(buff);
		if (rst.nRst1 == (int)STC_GAMECMD_DIRECT_RESEARCH_T.enum_rst.RST_OK)
		{
			// The level is set directly, and no time event is created.
			SetTech(rst.nExcelID2, rst.nLevel3);
			PlayerInfoManager.instance.SubDiamonds(rst.nDiamond4);
			ResearchTechPanel panel = FindObjectOfType(typeof(ResearchTechPanel)) as ResearchTechPanel;
			if (panel != null)
				panel.RefreshData();
			RefreshUI();
		}
		else if (rst.nRst1 == (int)STC_GAMECMD_DIRECT_RESEARCH_T.enum_rst.RST_LACK_DIAMOND)
		{
			U3dCmn.ShowRechargePromptWindow();
		}
	}

	public void CancelResearchTech(ulong event_id)
	{
		CTS_GAMECMD_CANCEL_TE_RESEARCH_T req = new CTS_GAMECMD_CANCEL_TE_RESEARCH_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_CANCEL_TE_RESEARCH;
		req.nEventID3 = event_id;
		TcpMsger.SendLogicData<CTS_GAMECMD_CANCEL_TE_RESEARCH_T>(req);
		LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_CANCEL_TE_RESEARCH);
	}

	// nNewTime5 is when the next queued research, now started, will finish
	public void CancelResearchTechRst(byte[] buff)
	{
		STC_GAMECMD_CANCEL_TE_RESEARCH_T rst = DataConvert.ByteToStruct<STC_GAMECMD_CANCEL_TE_RESEARCH_T>(buff);
		if (rst.nRst1 != (int)STC_GAMECMD_CANCEL_TE_RESEARCH_T.enum_rst.RST_OK)
			return;
		// The reply names the next queued research, if any, that took over the freed slot.
		ResearchList.RemoveAll(te => te.nEventID1 == rst.nEventID2);
		StartQueued(rst.nNewEventID3, rst.nNewQueueID4, rst.nNewExcelID6, rst.nNewLevel7, rst.nNewTime5);
		RefreshUI();
	}

	public void CancelWaitResearch(uint queue_id)
	{
		CTS_GAMECMD_CANCEL_RESEARCH_WAIT_QUEUE_T req = new CTS_GAMECMD_CANCEL_RESEARCH_WAIT_QUEUE_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_CANCEL_RESEARCH_WAIT_QUEUE;
		req.nQueueID3 = queue_id;
		TcpMsger.SendLogicData<CTS_GAMECMD_CANCEL_RESEARCH_WAIT_QUEUE_T>(req);
		LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_CANCEL_RESEARCH_WAIT_QUEUE);
	}

	public void CancelWaitResearchRst(byte[] buff)
	{
		STC_GAMECMD_CANCEL_RESEARCH_WAIT_QUEUE_T rst = DataConvert.ByteToStruct<STC_GAMECMD_CANCEL_RESEARCH_WAIT_QUEUE_T>(buff);
		if (rst.nRst1 != (int)STC_GAMECMD_CANCEL_RESEARCH_WAIT_QUEUE_T.enum_rst.RST_OK)
			return;
		// Removes the queue entry with the reply's queue id. An id that is not found changes
		// nothing.
		WaitList.RemoveAll(w => w.nID1 == rst.nQueueID2);
		RefreshUI();
	}

	// 研究完成 (push): the tech reaches its level and the next queued research may start
	public void ProcessResearchFinish(byte[] buff)
	{
		STC_GAMECMD_RESEARCH_TE_T rst = DataConvert.ByteToStruct<STC_GAMECMD_RESEARCH_TE_T>(buff);
		// A push for an event that is not in the list still sets the tech level.
		ResearchList.RemoveAll(te => te.nEventID1 == rst.nEventID1);
		SetTech(rst.nExcelID2, rst.nLevel3);
		StartQueued(rst.nNewEventID4, rst.nNewQueueID5, rst.nNewExcelID7, rst.nNewLevel8, rst.nNewTime6);
		RefreshUI();
	}

	// A speed-up moves the end earlier by acc_time seconds, not before now; the push still ends it
	public void ProcessAcceRst(ulong event_id, uint acc_time)
	{
		int idx = ResearchList.FindIndex(te => te.nEventID1 == event_id);
		// An event that is not in the list is ignored.
		if (idx < 0)
			return;
		ResearchTimeEvent unit = ResearchList[idx];
		// Computed in long so a speed-up longer than the time to the end cannot wrap the uint. For
		// example, end 1500 with a 600-second speed-up at now 1200 gives max(900, 1200), which is
		// 1200.
		unit.nLeftTime4 = (uint)Math.Max((long)unit.nLeftTime4 - acc_time, Now());
		ResearchList[idx] = unit;
		RefreshUI();
	}
}
