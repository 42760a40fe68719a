/*
 * Routes each server reply to the handler registered for its game command code. The static
 * constructor fills the code-to-handler table once, before the class is first used. Update then
 * drains every message TcpMsger has queued, each frame. For each message it reads the common
 * header, clears that command's loading marker, and strips the header before calling the handler.
 * Most handlers are lambdas, so a manager's instance is looked up only when its reply arrives. For
 * getters like MessageManager.instance, that first lookup may create the manager. Codes without a
 * handler are logged and skipped.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GAMECMD;
using STCCMD;
//主线程上分发服务器的回应: 按 GAME_MSG 调用登记的处理函数, 传入消息头之后的数据
public class MsgDispatcher : MonoBehaviour
{
	/// <summary>
	/// Keyed by the uint value of GAME_MSG, so Update can look up the header's nGameCmd2 directly.
	/// Each code has one handler.
	/// </summary>
	static readonly Dictionary<uint, Action<byte[]>> mHandlers = new Dictionary<uint, Action<byte[]>>();

	/// <summary>
	/// Runs once per application. Entries are independent, so their order matters only if a code
	/// were registered twice, where the later entry wins.
	/// </summary>
	static MsgDispatcher()
	{
		Register(GAME_MSG.GAMECMD_GET_CHAR_ATB, b => PlayerInfoManager.instance.ReqCharAtbRst(b));
		Register(GAME_MSG.GAMECMD_GET_ITEM, b => ItemsManager.instance.ReqItemListRst(b));
		// quests
		Register(GAME_MSG.GAMECMD_GET_CHAR_QUEST, b => QuestManager.Instance.CharQuestListRst(b));
		Register(GAME_MSG.GAMECMD_GET_BUILDING_QUEST, b => QuestManager.Instance.BuildQuestListRst(b));
		Register(GAME_MSG.GAMECMD_GET_DAILY_QUEST, b => QuestManager.Instance.DailyQuestListRst(b));
		Register(GAME_MSG.GAMECMD_FINISH_CHAR_QUEST, b => QuestManager.Instance.ClaimCharQuestRst(b));
		Register(GAME_MSG.GAMECMD_FINISH_BUILDING_QUEST, b => QuestManager.Instance.ClaimBuildQuestRst(b));
		Register(GAME_MSG.GAMECMD_FINISH_DAILY_QUEST, b => QuestManager.Instance.ClaimDailyQuestRst(b));
		Register(GAME_MSG.GAMECMD_ACCEPT_DAILY_QUEST, b => QuestManager.Instance.AcceptDailyQuestRst(b));
		Register(GAME_MSG.GAMECMD_RESET_DAILY_QUEST, b => QuestManager.Instance.ResetDailyQuestRst(b));
		Register(GAME_MSG.GAMECMD_DIRECT_FINISH_DAILY_QUEST, b => QuestManager.Instance.DirectFinishDailyQuestRst(b));
		Register(GAME_MSG.GAMECMD_GET_NEXT_GUIDE_QUEST, b => QuestManager.Instance.GetGuideQuestRst(b));
		// equipment
		Register(GAME_MSG.GAMECMD_GET_CHAR_EQUIPMENT, b => EquipManager.Instance.ReqCharEquipRst(b));
		Register(GAME_MSG.GAMECMD_GET_EQUIPMENT, b => EquipManager.Instance.ReqEquipListRst(b));
		Register(GAME_MSG.GAMECMD_EQUIP_EQUIPMENT, b => EquipManager.Instance.DressEquipRst(b));
		Register(GAME_MSG.GAMECMD_FUSE_EQUIPMENT, b => EquipManager.Instance.SynthEquipRst(b));
		// the city
		Register(GAME_MSG.GAMECMD_BUILDING_TE, b => BuildingManager.instance.ProcessBuidFinish(b));
		Register(GAME_MSG.GAMECMD_BUILD_BUILDING, b => BuildingManager.instance.ReqBuidRst(b));
		Register(GAME_MSG.GAMECMD_GET_BUILDING_LIST, b => BuildingManager.instance.ProcessBuidingList(b));
		Register(GAME_MSG.GAMECMD_GET_BUILDING_TE_LIST, b => BuildingManager.instance.ProcessBuidTeList(b));
		Register(GAME_MSG.GAMECMD_DIRECT_BUILD_BUILDING, b => BuildingManager.instance.ReqInstantBuildRst(b));
		Register(GAME_MSG.GAMECMD_DESTROY_BUILDING, b => BuildingManager.instance.DestroyBuildingRst(b));
		Register(GAME_MSG.GAMECMD_CANCEL_BUILD_BUILDING, b => BuildingManager.instance.CancelBuildRst(b));
		Register(GAME_MSG.GAMECMD_BUY_BUILD_QUEUE, b => BuildingManager.instance.BuyBuildQueueRst(b));
		Register(GAME_MSG.GAMECMD_TRANSFER_RESOURCE_BUILDING, b => BuildingManager.instance.ChangeResBuildingTypeRst(b));
		Register(GAME_MSG.GAMECMD_GET_SERVER_TIME, b => BuildingManager.instance.BeginWorldTimeCutDown(b));
		// Passed as static method groups rather than through a manager instance.
		Register(GAME_MSG.GAMECMD_ACCELERATE, AccelerateWin.AccelerateRst);
		Register(GAME_MSG.GAMECMD_USE_ITEM_ACCELERATE, AccelerateWin.UseItemAccelerateRst);
		// research
		Register(GAME_MSG.GAMECMD_GET_TECHNOLOGY, b => TechnologyManager.instance.ReqTechnologyRst(b));
		Register(GAME_MSG.GAMECMD_GET_RESEARCH_TE, b => TechnologyManager.instance.ReqResearchTeRst(b));
		Register(GAME_MSG.GAMECMD_RESEARCH, b => TechnologyManager.instance.ReqResearchTechRst(b));
		Register(GAME_MSG.GAMECMD_RESEARCH_TE, b => TechnologyManager.instance.ProcessResearchFinish(b));
		Register(GAME_MSG.GAMECMD_DIRECT_RESEARCH, b => TechnologyManager.instance.InstantResearchTechRst(b));
		Register(GAME_MSG.GAMECMD_CANCEL_TE_RESEARCH, b => TechnologyManager.instance.CancelResearchTechRst(b));
		Register(GAME_MSG.GAMECMD_CANCEL_RESEARCH_WAIT_QUEUE, b => TechnologyManager.instance.CancelWaitResearchRst(b));
		// mail
		Register(GAME_MSG.GAMECMD_GET_MAIL, b => MessageManager.instance.ReqMailListRst(b));
		Register(GAME_MSG.GAMECMD_DELETE_MAIL, b => MessageManager.instance.ReqDeleteMailRst(b));
		Register(GAME_MSG.GAMECMD_GET_NOTIFICATION, b => MessageManager.instance.ReqNotificationRst(b));
		// Both mail-sending codes share ReqSendMailRst. The first argument names the window that a
		// successful send closes.
		Register(GAME_MSG.GAMECMD_ADD_MAIL_BY_NAME, b => MessageManager.instance.ReqSendMailRst("Message/WriteMessageWin", b));
		Register(GAME_MSG.GAMECMD_ADD_GM_MAIL, b => MessageManager.instance.ReqSendMailRst("Message/WriteSpecialMessageWin", b));
		// the wall
		Register(GAME_MSG.GAMECMD_CONFIG_WALL, b => DefenseManager.Instance.SaveDefenseRst(b));
		Register(GAME_MSG.GAMECMD_GET_WALL, b => DefenseManager.Instance.GetDefenseDataRst(b));
		Register(GAME_MSG.GAMECMD_ASSIST_DEFENDER_SET_AUTO_ASSIST, b => DefenseManager.Instance.SetAutoAcceptAssistRst(b));
		Register(GAME_MSG.GAMECMD_GET_ARMY, b => SoldierManager.instance.GetSoldierInfoRst(b));
		// skills
		Register(GAME_MSG.GAMECMD_GET_SKILL, b => SkillManager.instance.ReqSkillRst(b));
		Register(GAME_MSG.GAMECMD_UPGRADE_SKILL, b => SkillManager.instance.UpgradeSkillRst(b));
		Register(GAME_MSG.GAMECMD_RESET_SKILL, b => SkillManager.instance.ResetTechRst(b));
		// battle and Victor Path
		Register(GAME_MSG.GAMECMD_GET_VICTOR_PATH_STATUS, b => VPManager.Instance.GetVPStatusRst(b));
		Register(GAME_MSG.GAMECMD_GET_VICTOR_PATH_STAR, b => VPManager.Instance.GetVPLevelStarRst(b));
		Register(GAME_MSG.GAMECMD_RESET_VICTOR_PATH, b => VPManager.Instance.ResetTryNumRst(b));
		Register(GAME_MSG.GAMECMD_START_COMBAT_VICTORPATH, b => VPManager.Instance.StartBattleRst(b));
		Register(GAME_MSG.GAMECMD_COMBAT_RESULT_VICTORPATH, b => VPManager.Instance.ComplexCombatLogRst(b));
		// barracks and market
		Register(GAME_MSG.GAMECMD_GET_TRAIN_ARMY_TE, b => SoldierManager.instance.GetTrainSoldierInfoRst(b));
		Register(GAME_MSG.GAMECMD_CONSCRIPT_ARMY, b => SoldierManager.instance.TrainSoldierRst(b));
		Register(GAME_MSG.GAMECMD_MARKET_RESOURCE_BROWSE, b => MarketManager.Instance.GetTradeResourceDataRst(b));
		Register(GAME_MSG.GAMECMD_MARKET_RESOURCE_GET_TRADE, b => MarketManager.Instance.GetResourceTradingDataRst(b));
		Register(GAME_MSG.GAMECMD_MARKET_RESOURCE_TRADE, b => MarketManager.Instance.TradeResourceRst(b));
		Register(GAME_MSG.GAMECMD_MARKET_RESOURCE_CANCEL_DEAL, b => MarketManager.Instance.CancelResourceDealRst(b));
		Register(GAME_MSG.GAMECMD_MARKET_RESOURCE_ADD_DEAL, b => MarketManager.Instance.AddResourceDealRst(b));
		// deploy window, marches and healing
		Register(GAME_MSG.GAMECMD_GET_ATTACK_MARCH_STATUS, b => MarchManager.instance.GetAttackMarchRst(b));
		Register(GAME_MSG.GAMECMD_GET_COLLECT_MARCH_STATUS, b => MarchManager.instance.GetCollectMarchRst(b));
		Register(GAME_MSG.GAMECMD_GET_SENT_ASSIST_DEFENDER, b => MarchManager.instance.GetSentAssistRst(b));
		Register(GAME_MSG.GAMECMD_CITY_OCCUPY_GET_SELF_OCCUPY, b => MarchManager.instance.GetSelfOccupyRst(b));
		// Every start-combat reply goes to StartMarchRst with its result code only. Each lambda
		// parses its own STC struct just to read nRst1.
		Register(GAME_MSG.GAMECMD_START_COMBAT_PVP, b => MarchManager.instance.StartMarchRst(DataConvert.ByteToStruct<STC_GAMECMD_START_COMBAT_PVP_T>(b).nRst1));
		Register(GAME_MSG.GAMECMD_START_COMBAT_RESCUE, b => MarchManager.instance.StartMarchRst(DataConvert.ByteToStruct<STC_GAMECMD_START_COMBAT_RESCUE_T>(b).nRst1));
		Register(GAME_MSG.GAMECMD_START_COMBAT_COUNTER, b => MarchManager.instance.StartMarchRst(DataConvert.ByteToStruct<STC_GAMECMD_START_COMBAT_COUNTER_T>(b).nRst1));
		Register(GAME_MSG.GAMECMD_START_COMBAT_WORLDRES, b => MarchManager.instance.StartMarchRst(DataConvert.ByteToStruct<STC_GAMECMD_START_COMBAT_WORLDRES_T>(b).nRst1));
		Register(GAME_MSG.GAMECMD_START_COMBAT_CUP_WAR, b => MarchManager.instance.StartMarchRst(DataConvert.ByteToStruct<STC_GAMECMD_START_COMBAT_CUP_WAR_T>(b).nRst1));
		Register(GAME_MSG.GAMECMD_START_COMBAT_DIAMOND_ORE, b => MarchManager.instance.StartMarchRst(DataConvert.ByteToStruct<STC_GAMECMD_START_COMBAT_DIAMOND_ORE_T>(b).nRst1));
		Register(GAME_MSG.GAMECMD_START_COMBAT_ASSIST_DEFENDER, b => MarchManager.instance.StartMarchRst(DataConvert.ByteToStruct<STC_GAMECMD_START_COMBAT_ASSIST_DEFENDER_T>(b).nRst1));
		Register(GAME_MSG.GAMECMD_START_COMBAT_WORLD_BOSS, b => MarchManager.instance.StartMarchRst(DataConvert.ByteToStruct<STC_GAMECMD_START_COMBAT_WORLD_BOSS_T>(b).nRst1));
		Register(GAME_MSG.GAMECMD_START_COMBAT_WORLDCONQUEST, b => MarchManager.instance.StartMarchRst(DataConvert.ByteToStruct<STC_GAMECMD_START_COMBAT_WORLDCONQUEST_T>(b).nRst1));
		// the guild war's start reply has no struct of its own: nRst1 leads it as every start reply
		Register(GAME_MSG.GAMECMD_START_COMBAT_GUILDWAR, b => MarchManager.instance.StartMarchRst(BitConverter.ToInt32(b, 0)));
		Register(GAME_MSG.GAMECMD_BURIED_TREASURE_CONFIG_ARMY, b => MarchManager.instance.StartMarchRst(DataConvert.ByteToStruct<STC_GAMECMD_BURIED_TREASURE_CONFIG_ARMY_T>(b).nRst1));
		Register(GAME_MSG.GAMECMD_START_COMBAT_GLOBAL_MINE, b => MarchManager.instance.StartMarchRst(DataConvert.ByteToStruct<STC_GAMECMD_START_COMBAT_GLOBAL_MINE_T>(b).nRst1));
		Register(GAME_MSG.GAMECMD_COMBAT_RESULT_WORLDCONQUEST, b => WCManager.instance.CombatResultRst(b));
		Register(GAME_MSG.GAMECMD_COMBAT_RESULT_GUILDWAR, b => GuildInstanceManager.Instance.CombatResultRst(b));
		Register(GAME_MSG.GAMECMD_COMBAT_RESULT_GLOBAL_MINE, b => AllianceCrystalManager.Instance.CombatResultRst(b));
		Register(GAME_MSG.GAMECMD_DEFEND_GLOBAL_MINE, b => AllianceCrystalManager.Instance.DefendArmyRst(b));
		Register(GAME_MSG.GAMECMD_GET_BURIED_TREASURE_STATUS, b => BTManager.instance.GetBTStatusRst(b));
		Register(GAME_MSG.GAMECMD_GET_STATUS, b => KingdomStatusManager.Instance.GetStatusRst(b));
		Register(GAME_MSG.GAMECMD_HEAL_ARMY, b => SoldierManager.instance.TreatSoldierRst(b));
	}

	/// <summary>
	/// The indexer replaces an existing entry where Add would throw, so registering a code twice
	/// keeps the last handler.
	/// </summary>
	static void Register(GAME_MSG code, Action<byte[]> handler)
	{
		mHandlers[(uint)code] = handler;
	}

	void Update()
	{
		// The size of the header that every queued message is read as starting with. The bytes
		// before this offset are never passed to handlers.
		int head = U3dCmn.GetSizeofSimpleStructure<TTY_LPGAMEPLAY_CLIENT_GAME_CMD_T>();
		byte[] body;
		// Loops until the queue is empty, so a burst of replies is handled within one frame, in
		// arrival order.
		while (TcpMsger.TryReceive(out body))
		{
			TTY_LPGAMEPLAY_CLIENT_GAME_CMD_T cmd = DataConvert.ByteToStruct<TTY_LPGAMEPLAY_CLIENT_GAME_CMD_T>(body);
			// Runs before the handler lookup, so even a reply without a handler still clears its
			// loading marker.
			LoadingManager.instance.ClearLoadingCmd((int)cmd.nGameCmd2);
			Action<byte[]> handler;
			if (!mHandlers.TryGetValue(cmd.nGameCmd2, out handler))
			{
				Debug.Log("MsgDispatcher: no handler for GAME_MSG " + cmd.nGameCmd2);
				continue;
			}
			// Each handler receives only the bytes after the header, and parses its own STC struct
			// from offset 0.
			handler(U3dCmn.GetBytesFrom(body, head));
		}
	}
}
