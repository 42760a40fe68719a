/*
 * Keeps the character, building and daily quest lists and today's daily count, which the list
 * replies fill. It also sends the claim, accept, reset and direct-finish requests. MsgDispatcher
 * calls the Rst methods with each reply body. Successful claims and resets ask the server again
 * for the affected list and the character's stocks, while accept and direct finish edit the daily
 * list in place. Failures show a warning with the code, or the recharge prompt when diamonds are
 * short, and leave the lists unchanged. claim_daily_quest, set by ClaimDailyQuest, is the quest
 * DirectFinishDailyQuestRst marks finished.
 */
using System;
using System.Collections.Generic;
using GAMECMD;
using UnityEngine;

/// <summary>
/// The player's character, building and daily quests as the list replies give them, and the
/// requests that claim, accept, reset and instantly finish them. Each reply refreshes QuestWin.
/// </summary>
public class QuestManager : MonoBehaviour
{
	public static QuestManager Instance 
	{ 
		get {
            if (mInst == null)
			{
				mInst = FindObjectOfType(typeof(QuestManager)) as QuestManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("QuestManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<QuestManager>();
				}
			}
			return mInst;
        }
    }
    private static QuestManager mInst = null;

	public List<CharQuest> CharQuestList = new List<CharQuest>();
	public List<BuildingQuest> BuildQuestList = new List<BuildingQuest>();
	public List<DailyQuest> DailyQuestList = new List<DailyQuest>();
	public uint DailyUsedNumToday = 0;		// 今天已接受的日常任务数
	public DailyQuest claim_daily_quest;	// 直接完成的日常任务
	public uint GuideQuestID = 0;			// 接下来的引导任务

	// Only one daily quest runs at a time: the one the server marks accepted
	public bool IsAcceptDailyQuest
	{
		// Relies on at most one daily quest carrying bAccepted5 == 1.
		get { return DailyQuestList.Exists(q => q.bAccepted5 == 1); }
	}

	public DailyQuest AcceptedDailyQuest
	{
		// Find returns a default DailyQuest when none is accepted, so check IsAcceptDailyQuest
		// first.
		get { return DailyQuestList.Find(q => q.bAccepted5 == 1); }
	}

	#region 获取任务列表
	/// <summary>
	/// Three separate requests. Each reply refreshes QuestWin on its own, so the window can show
	/// one new list beside older ones until all three arrive.
	/// </summary>
	public void ReqQuestList()
	{
		CTS_GAMECMD_GET_CHAR_QUEST_T char_cmd;
		char_cmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		char_cmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_CHAR_QUEST;
		TcpMsger.SendLogicData(char_cmd);
		CTS_GAMECMD_GET_BUILDING_QUEST_T build_cmd;
		build_cmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		build_cmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_BUILDING_QUEST;
		TcpMsger.SendLogicData(build_cmd);
		ReqDailyQuest();
	}

	void ReqDailyQuest()
	{
		CTS_GAMECMD_GET_DAILY_QUEST_T cmd;
		cmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		cmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_DAILY_QUEST;
		TcpMsger.SendLogicData(cmd);
	}

	public void CharQuestListRst(byte[] buff)
	{
		STC_GAMECMD_GET_CHAR_QUEST_T sub = DataConvert.ByteToStruct<STC_GAMECMD_GET_CHAR_QUEST_T>(buff);
		if (sub.nRst1 != 0)
			return;
		// The body after the header holds nNum3 CharQuest structs. The list is replaced whole.
		CharQuestList = new List<CharQuest>(DataConvert.ByteToStructArray<CharQuest>(U3dCmn.GetBodyAfter<STC_GAMECMD_GET_CHAR_QUEST_T>(buff), sub.nNum3));
		U3dCmn.SendMessage(QuestWin.PREFAB, "InitialData");
	}

	public void BuildQuestListRst(byte[] buff)
	{
		STC_GAMECMD_GET_BUILDING_QUEST_T sub = DataConvert.ByteToStruct<STC_GAMECMD_GET_BUILDING_QUEST_T>(buff);
		if (sub.nRst1 != 0)
			return;
		BuildQuestList = new List<BuildingQuest>(DataConvert.ByteToStructArray<BuildingQuest>(U3dCmn.GetBodyAfter<STC_GAMECMD_GET_BUILDING_QUEST_T>(buff), sub.nNum3));
		U3dCmn.SendMessage(QuestWin.PREFAB, "InitialData");
	}

	public void DailyQuestListRst(byte[] buff)
	{
		STC_GAMECMD_GET_DAILY_QUEST_T sub = DataConvert.ByteToStruct<STC_GAMECMD_GET_DAILY_QUEST_T>(buff);
		if (sub.nRst1 != 0)
			return;
		// The count of dailies used today, which AcceptDailyQuestRst raises by one locally between
		// list replies.
		DailyUsedNumToday = (uint)sub.nUsedNum3;
		DailyQuestList = new List<DailyQuest>(DataConvert.ByteToStructArray<DailyQuest>(U3dCmn.GetBodyAfter<STC_GAMECMD_GET_DAILY_QUEST_T>(buff), sub.nNum5));
		U3dCmn.SendMessage(QuestWin.PREFAB, "InitialData");
	}
	#endregion

	#region 领取任务奖励
	/// <summary>
	/// show_loading lets a caller claim without a loading marker. MsgDispatcher clears the marker
	/// when the reply arrives.
	/// </summary>
	public void ClaimCharQuest(CharQuest quest, bool show_loading)
	{
		CTS_GAMECMD_FINISH_CHAR_QUEST_T cmd;
		cmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		cmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_FINISH_CHAR_QUEST;
		cmd.nType3 = quest.nType1;
		TcpMsger.SendLogicData(cmd);
		if (show_loading)
			LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_FINISH_CHAR_QUEST);
	}

	public void ClaimBuildQuest(BuildingQuest quest)
	{
		CTS_GAMECMD_FINISH_BUILDING_QUEST_T cmd;
		cmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		cmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_FINISH_BUILDING_QUEST;
		cmd.nBuildingID3 = quest.nBuildingID1;
		TcpMsger.SendLogicData(cmd);
		LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_FINISH_BUILDING_QUEST);
	}

	// the server knows the accepted daily quest, so the request carries nothing
	public void ClaimDailyQuest(DailyQuest quest)
	{
		// Stored before sending, since the reply does not name the quest.
		claim_daily_quest = quest;
		CTS_GAMECMD_FINISH_DAILY_QUEST_T cmd;
		cmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		cmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_FINISH_DAILY_QUEST;
		TcpMsger.SendLogicData(cmd);
		LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_FINISH_DAILY_QUEST);
	}

	// A claimed quest gives way to the next one of its chain: the list is asked for again
	public void ClaimCharQuestRst(byte[] buff)
	{
		STC_GAMECMD_FINISH_CHAR_QUEST_T sub = DataConvert.ByteToStruct<STC_GAMECMD_FINISH_CHAR_QUEST_T>(buff);
		if (ShowFail(sub.nRst1))
			return;
		// Stocks are asked for before the list, so both requests go out only on success.
		ReqStocks();
		CTS_GAMECMD_GET_CHAR_QUEST_T cmd;
		cmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		cmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_CHAR_QUEST;
		TcpMsger.SendLogicData(cmd);
	}

	public void ClaimBuildQuestRst(byte[] buff)
	{
		STC_GAMECMD_FINISH_BUILDING_QUEST_T sub = DataConvert.ByteToStruct<STC_GAMECMD_FINISH_BUILDING_QUEST_T>(buff);
		if (ShowFail(sub.nRst1))
			return;
		ReqStocks();
		CTS_GAMECMD_GET_BUILDING_QUEST_T cmd;
		cmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		cmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_BUILDING_QUEST;
		TcpMsger.SendLogicData(cmd);
	}

	public void ClaimDailyQuestRst(byte[] buff)
	{
		STC_GAMECMD_FINISH_DAILY_QUEST_T sub = DataConvert.ByteToStruct<STC_GAMECMD_FINISH_DAILY_QUEST_T>(buff);
		if (ShowFail(sub.nRst1))
			return;
		ReqStocks();
		ReqDailyQuest();
	}

	// A claim's reply carries no amounts: the resources, diamonds, experience and items are asked again
	void ReqStocks()
	{
		PlayerInfoManager.instance.ReqCharAtb();
		ItemsManager.instance.ReqItemList();
	}

	// a failed quest reply shows its code; true when it failed
	static bool ShowFail(int rst)
	{
		// Builds the warning from message text 1101 with the code in its format slot. A result of
		// 0 shows nothing.
		if (rst != 0)
			U3dCmn.ShowWarnWindow(string.Format(U3dCmn.GetWarnErrTipFromMB(1101), rst));
		return rst != 0;
	}
	#endregion

	#region 日常任务: 接受, 重置, 直接完成
	public void AcceptDailyQuest(DailyQuest quest)
	{
		CTS_GAMECMD_ACCEPT_DAILY_QUEST_T cmd;
		cmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		cmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_ACCEPT_DAILY_QUEST;
		cmd.nType3 = quest.nType1;
		TcpMsger.SendLogicData(cmd);
		LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_ACCEPT_DAILY_QUEST);
	}

	public void AcceptDailyQuestRst(byte[] buff)
	{
		STC_GAMECMD_ACCEPT_DAILY_QUEST_T sub = DataConvert.ByteToStruct<STC_GAMECMD_ACCEPT_DAILY_QUEST_T>(buff);
		if (ShowFail(sub.nRst1))
			return;
		// The list holds structs, so the entry is copied, changed and written back. Changing the
		// copy alone would leave the list as it was.
		int i = DailyQuestList.FindIndex(q => q.nType1 == sub.nType2);
		if (i >= 0)
		{
			DailyQuest quest = DailyQuestList[i];
			quest.bAccepted5 = 1;
			DailyQuestList[i] = quest;
		}
		// Counted even when the reply's type is not in the list.
		DailyUsedNumToday++;
		U3dCmn.SendMessage(QuestWin.PREFAB, "InitialData");
	}

	public void ResetDailyQuest()
	{
		CTS_GAMECMD_RESET_DAILY_QUEST_T cmd;
		cmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		cmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_RESET_DAILY_QUEST;
		TcpMsger.SendLogicData(cmd);
		LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_RESET_DAILY_QUEST);
	}

	public void ResetDailyQuestRst(byte[] buff)
	{
		STC_GAMECMD_RESET_DAILY_QUEST_T sub = DataConvert.ByteToStruct<STC_GAMECMD_RESET_DAILY_QUEST_T>(buff);
		// The diamond shortfall is tested before ShowFail, so it shows the recharge prompt instead
		// of the coded warning.
		if (sub.nRst1 == (int)STC_GAMECMD_RESET_DAILY_QUEST_T.enum_rst.RST_DIAMOND_NOT_ENOUGH)
			U3dCmn.ShowRechargePromptWindow();
		else if (!ShowFail(sub.nRst1))
		{
			// Diamonds drop by the reply's price locally. The daily list is then fetched again
			// rather than edited.
			PlayerInfoManager.instance.SubDiamonds(sub.nPrice2);
			ReqDailyQuest();
		}
	}

	public void DirectFinishDailyQuestRst(byte[] buff)
	{
		STC_GAMECMD_DIRECT_FINISH_DAILY_QUEST_T sub = DataConvert.ByteToStruct<STC_GAMECMD_DIRECT_FINISH_DAILY_QUEST_T>(buff);
		if (sub.nRst1 == (int)STC_GAMECMD_DIRECT_FINISH_DAILY_QUEST_T.enum_rst.RST_DIAMOND_NOT_ENOUGH)
			U3dCmn.ShowRechargePromptWindow();
		else if (!ShowFail(sub.nRst1))
		{
			PlayerInfoManager.instance.SubDiamonds(sub.nPrice2);
			// the quest set aside before sending is now done: its row offers the claim
			int i = DailyQuestList.FindIndex(q => q.nType1 == claim_daily_quest.nType1);
			if (i >= 0)
			{
				DailyQuest quest = DailyQuestList[i];
				// Progress is set to the table's target for this type and star, so a target of 10
				// with nCurVal3 at 3 becomes 10 and the row reads as complete.
				quest.nCurVal3 = (uint)U3dCmn.GetDailyQuestFromMb((int)quest.nType1, (int)quest.nStar2).Target;
				quest.bFinished4 = 1;
				DailyQuestList[i] = quest;
			}
			U3dCmn.SendMessage(QuestWin.PREFAB, "InitialData");
		}
	}
	#endregion

	#region 引导任务
	public void GetGuideQuest()
	{
		CTS_GAMECMD_GET_NEXT_GUIDE_QUEST_T cmd;
		cmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		cmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_NEXT_GUIDE_QUEST;
		TcpMsger.SendLogicData(cmd);
	}

	public void GetGuideQuestRst(byte[] buff)
	{
		// The result code is not checked; nID1 is taken as sent.
		GuideQuestID = DataConvert.ByteToStruct<STC_GAMECMD_GET_NEXT_GUIDE_QUEST_T>(buff).nID1;
	}
	#endregion
}
