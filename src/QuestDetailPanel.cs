/*
 * Shows quest rows and a detail popup for three quest kinds: character, building and daily. It
 * also calls QuestManager to claim, accept, reset or instantly finish them. QuestItem keeps the
 * quest it was last filled with and its kind. OpenQuestDetailPanel passes that quest to the
 * matching RevealPanel overload, which stores it, hides the matching list panel and lays out
 * reward icons in a five-column grid. ClaimQuest reads the quest stored by the last RevealPanel,
 * so a reveal must come first. After claiming, ClaimQuest closes the popup and asks quest_win to
 * InitialData.
 */
using UnityEngine;
using CMNCMD;


public class QuestDetailPanel : MonoBehaviour {
	/// <summary>
	/// Its ShowQuestDeatialPanel flag is set true by every RevealPanel and false by ClosePanel;
	/// ClosePanel also calls its InitialData.
	/// </summary>
	public QuestWin quest_win;
	//父对象
	public GameObject char_quest_panel;
	/// <summary>
	/// Each RevealPanel overload deactivates only its own list panel (character, building or
	/// daily); ClosePanel does not reactivate any of them.
	/// </summary>
	public GameObject build_quest_panel;
	public GameObject daily_quest_panel;
	/// <summary>
	/// Must carry a UITweener: RevealPanel plays it forward, and ClosePanel resets it before
	/// deactivating the object.
	/// </summary>
	public GameObject quest_detail_panel;
	public UILabel quest_title_label;
	public UISprite quest_icon;
	/// <summary>
	/// Only the building overload activates this background; the character and daily overloads hide
	/// it.
	/// </summary>
	public GameObject quest_icon_bg;
	
	/// <summary>
	/// Template cloned once per reward cell; it needs a child UISprite for the icon and a child
	/// named "Num" holding a UILabel for the amount.
	/// </summary>
	public GameObject reward_item;
	
	/// <summary>
	/// Parent of the reward cells; every InitialCharQuestAwardUI call empties it and then refills
	/// it.
	/// </summary>
	public GameObject reward_obj;
	
	/// <summary>
	/// Active only when the revealed quest's finished flag equals 1.
	/// </summary>
	public GameObject claim_btn;
	
	/// <summary>
	/// Picks which of the three stored quests ClaimQuest passes on; the other two keep whatever an
	/// earlier reveal stored.
	/// </summary>
	private QUEST_TYPE quest_type;
	private GAMECMD.CharQuest now_char_quest;

	private GAMECMD.BuildingQuest now_building_quest;

	private GAMECMD.DailyQuest now_daily_quest;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Fills the popup from the character quest table, keyed by type, value and extra value. Only
	/// this overload copies ArmyStr and EquipStr, so only character quests show soldier and
	/// equipment rewards.
	/// </summary>
	public void RevealPanel(GAMECMD.CharQuest char_quest){
		quest_type = QUEST_TYPE.CHAR;
		now_char_quest = char_quest;
		quest_win.ShowQuestDeatialPanel = true;
		quest_detail_panel.gameObject.SetActive(true);	
		quest_detail_panel.GetComponent <UITweener>().Play (true);
		char_quest_panel.SetActive (false);
		CharQuestInfo charquest_info = U3dCmn.GetCharQuestFromMb((int)char_quest.nType1,(int)char_quest.nVal2,(int)char_quest.nExtVal3);
		quest_title_label.text = charquest_info.Desc;
		quest_icon.spriteName = charquest_info.IconName;
		quest_icon_bg.SetActive (false);
		QuestReward quest_info = new QuestReward();
		quest_info.CharExp = charquest_info.CharExp;
		quest_info.Food = charquest_info.Food;
		quest_info.Wood = charquest_info.Wood;
		quest_info.Ore = charquest_info.Ore;
		quest_info.Gold = charquest_info.Gold;
		quest_info.Diamond = charquest_info.Diamond;
		quest_info.ItemStr = charquest_info.ItemStr;
		quest_info.ArmyStr = charquest_info.ArmyStr;
		quest_info.EquipStr = charquest_info.EquipStr;
		InitialCharQuestAwardUI(quest_info);

		if(char_quest.bFinished4 == 1){
			claim_btn.SetActive (true);
		}else{
			claim_btn.SetActive (false);
		}
	}

		/// <summary>
		/// Building quests are looked up by building id and value. ArmyStr and EquipStr are never
		/// assigned here, so the reward grid gets only what QuestReward holds for them by default.
		/// </summary>
		public void RevealPanel(GAMECMD.BuildingQuest build_quest){
		quest_type = QUEST_TYPE.BUILD;
		now_building_quest = build_quest;
		quest_win.ShowQuestDeatialPanel = true;
		quest_detail_panel.gameObject.SetActive(true);	
		quest_detail_panel.GetComponent <UITweener>().Play (true);
		build_quest_panel.SetActive (false);
		BuildQuestInfo build_quest_info = U3dCmn.GetBuildingQuestFromMb((int)build_quest.nBuildingID1,(int)build_quest.nVal2);
			quest_title_label.text = build_quest_info.Desc;
			quest_icon.spriteName = build_quest_info.IconName;
			quest_icon_bg.SetActive (true);
			QuestReward quest_info = new QuestReward();
			quest_info.CharExp = build_quest_info.CharExp;
			quest_info.Food = build_quest_info.Food;
			quest_info.Wood = build_quest_info.Wood;
			quest_info.Ore = build_quest_info.Ore;
			quest_info.Gold = build_quest_info.Gold;
			quest_info.Diamond = build_quest_info.Diamond;
			quest_info.ItemStr = build_quest_info.ItemStr;
		InitialCharQuestAwardUI(quest_info);
		if(build_quest.bFinished3 == 1){
			claim_btn.SetActive (true);
		}else{
			claim_btn.SetActive (false);
		}
	}

		/// <summary>
		/// Daily quests are looked up by type and star count; like the building overload, no
		/// soldier or equipment strings are copied.
		/// </summary>
		public void RevealPanel(GAMECMD.DailyQuest daily_quest){
		quest_type = QUEST_TYPE.DAILY;
		now_daily_quest = daily_quest;
		quest_win.ShowQuestDeatialPanel = true;
		quest_detail_panel.gameObject.SetActive(true);	
		quest_detail_panel.GetComponent <UITweener>().Play (true);
		daily_quest_panel.SetActive (false);
		DailyQuestInfo daily_quest_info = U3dCmn.GetDailyQuestFromMb((int)daily_quest.nType1,(int)daily_quest.nStar2);
			quest_title_label.text = daily_quest_info.Desc;
			quest_icon.spriteName = daily_quest_info.IconName;
			quest_icon_bg.SetActive (false);
			QuestReward quest_info = new QuestReward();
			quest_info.CharExp = daily_quest_info.CharExp;
			quest_info.Food = daily_quest_info.Food;
			quest_info.Wood = daily_quest_info.Wood;
			quest_info.Ore = daily_quest_info.Ore;
			quest_info.Gold = daily_quest_info.Gold;
			quest_info.Diamond = daily_quest_info.Diamond;
			quest_info.ItemStr = daily_quest_info.ItemStr;
		InitialCharQuestAwardUI(quest_info);
		if(daily_quest.bFinished4 == 1){
			claim_btn.SetActive (true);
		}else{
			claim_btn.SetActive (false);
		}
	}


	/// <summary>
	/// Resetting the tween before deactivating means the next Play starts from its beginning;
	/// InitialData runs last, after the flag is cleared.
	/// </summary>
	void ClosePanel(){
		quest_win.ShowQuestDeatialPanel = false;
		quest_detail_panel.GetComponent <UITweener>().Reset();
		quest_detail_panel.gameObject.SetActive(false);	
		quest_win.InitialData ();
	}

	/// <summary>
	/// Serves all three quest kinds despite its name. Each reward that is present takes the next
	/// index. The cell sits at column index%5 and row index/5, at x = column*70 and y = row*-40, so
	/// rows go downward. For example, the seventh reward has index 6, which gives column 1, row 1
	/// and position (70, -40).
	/// </summary>
	public void InitialCharQuestAwardUI(QuestReward quest_info){
	
		// Clearing first stops icons from an earlier quest from piling up under the new ones.
		U3dCmn.DeleteChildObj (reward_obj);
		
		int grid_width = 70;
		int grid_height = -40;
		int x = 0;
		int y = 0;
		int index = 0;
		// The order of these blocks fixes the display order: exp, food, wood, ore, gold, diamond,
		// then items, soldiers and equipment. A zero amount is skipped and uses no cell.
		if (quest_info.CharExp != 0) {
			int column = index % 5;
			int row = index / 5;
			
			x = column * grid_width;
			y = row * grid_height;
			
			GameObject award_item = NGUITools.AddChild (reward_obj, reward_item);
			award_item.transform.localPosition = new Vector3 (x, y, 0);
			
			award_item.GetComponentInChildren <UISprite> ().spriteName = U3dCmn.GetExpIconName();
			// Each amount is cast to uint, formatted by GetNumStr and shown with a leading "+".
			U3dCmn.GetChildObjByName (award_item, "Num").GetComponent <UILabel> ().text = "+"+U3dCmn.GetNumStr((uint)quest_info.CharExp);
			
			index++;
		}
		
		if (quest_info.Food != 0) {
			
			
			int column = index % 5;
			int row = index / 5;
			
			x = column * grid_width;
			y = row * grid_height;
			
			GameObject award_item = NGUITools.AddChild (reward_obj, reward_item);
			award_item.transform.localPosition = new Vector3 (x, y, 0);
			
			award_item.GetComponentInChildren <UISprite> ().spriteName = U3dCmn.GetFoodIconName();
			U3dCmn.GetChildObjByName (award_item, "Num").GetComponent <UILabel> ().text = "+"+U3dCmn.GetNumStr((uint)quest_info.Food);
			
			index++;
		}
		
		if (quest_info.Wood != 0) {
			
			
			int column = index % 5;
			int row = index / 5;
			
			x = column * grid_width;
			y = row * grid_height;
			
			GameObject award_item = NGUITools.AddChild (reward_obj, reward_item);
			award_item.transform.localPosition = new Vector3 (x, y, 0);
			
			award_item.GetComponentInChildren <UISprite> ().spriteName = U3dCmn.GetWoodIconName();
			U3dCmn.GetChildObjByName (award_item, "Num").GetComponent <UILabel> ().text = "+"+U3dCmn.GetNumStr((uint)quest_info.Wood);
			
			index++;
		}
		
		if (quest_info.Ore != 0) {
			
			
			int column = index % 5;
			int row = index / 5;
			
			x = column * grid_width;
			y = row * grid_height;
			
			GameObject award_item = NGUITools.AddChild (reward_obj, reward_item);
			award_item.transform.localPosition = new Vector3 (x, y, 0);
			
			award_item.GetComponentInChildren <UISprite> ().spriteName = U3dCmn.GetOreIconName();
			U3dCmn.GetChildObjByName (award_item, "Num").GetComponent <UILabel> ().text = "+"+U3dCmn.GetNumStr((uint)quest_info.Ore);
			
			index++;
		}
		
		if (quest_info.Gold != 0) {
			
			
			int column = index % 5;
			int row = index / 5;
			
			x = column * grid_width;
			y = row * grid_height;
			
			GameObject award_item = NGUITools.AddChild (reward_obj, reward_item);
			award_item.transform.localPosition = new Vector3 (x, y, 0);
			
			award_item.GetComponentInChildren <UISprite> ().spriteName = U3dCmn.GetGoldIconName();
			U3dCmn.GetChildObjByName (award_item, "Num").GetComponent <UILabel> ().text = "+"+U3dCmn.GetNumStr((uint)quest_info.Gold);
			
			index++;
		}
		
		if (quest_info.Diamond != 0) {
			
			
			int column = index % 5;
			int row = index / 5;
			
			x = column * grid_width;
			y = row * grid_height;
			
			GameObject award_item = NGUITools.AddChild (reward_obj, reward_item);
			award_item.transform.localPosition = new Vector3 (x, y, 0);
			
			award_item.GetComponentInChildren <UISprite> ().spriteName = U3dCmn.GetDiamondIconName();
			U3dCmn.GetChildObjByName (award_item, "Num").GetComponent <UILabel> ().text = "+"+U3dCmn.GetNumStr((uint)quest_info.Diamond);
			
			index++;
		}
		
		// ItemStr holds '*'-separated pairs of id and count, so "101*2*205*1" gives two cells. The
		// loop runs length/2 times, so a lone trailing token is ignored. uint.Parse throws on any
		// non-numeric token.
		if (quest_info.ItemStr != string.Empty && quest_info.ItemStr != null) {
			string[] item_info_str = quest_info.ItemStr.Split ('*');
			int item_str_len = item_info_str.Length;
			for (int i = 0; i < (item_str_len / 2); i++) {
				// The id selects the icon through GetItemInfo; the count is only displayed.
				uint item_id = uint.Parse (item_info_str [i * 2]);
				uint item_num = uint.Parse (item_info_str [i * 2 + 1]);
				
				int column = index % 5;
				int row = index / 5;
				
				x = column * grid_width;
				y = row * grid_height;
				
				GameObject award_item = NGUITools.AddChild (reward_obj, reward_item);
				award_item.transform.localPosition = new Vector3 (x, y, 0);
				ItemInfo item_info = U3dCmn.GetItemInfo(item_id);
				award_item.GetComponentInChildren <UISprite> ().spriteName = item_info.IconName;
				U3dCmn.GetChildObjByName (award_item, "Num").GetComponent <UILabel> ().text = "+"+U3dCmn.GetNumStr(item_num);
				
				index++;
			}
		}
		
		// ArmyStr holds '*'-separated triples of type, level and count. The loop runs length/3
		// times, so one or two leftover tokens are ignored.
		if (quest_info.ArmyStr != string.Empty && quest_info.ArmyStr != null) {
			string[] soldier_info_str = quest_info.ArmyStr.Split ('*');
			int soldier_str_len = soldier_info_str.Length;
			for (int i = 0; i < (soldier_str_len / 3); i++) {
				uint soldier_type = uint.Parse (soldier_info_str [i * 3]);
				uint soldier_level = uint.Parse (soldier_info_str [i * 3 + 1]);
				uint soldier_num = uint.Parse (soldier_info_str [i * 3 + 2]);
				
				int column = index % 5;
				int row = index / 5;
				
				x = column * grid_width;
				y = row * grid_height;
				
				GameObject award_item = NGUITools.AddChild (reward_obj, reward_item);
				award_item.transform.localPosition = new Vector3 (x, y, 0);
				U3dCmn.GetSoldierDescFromMb((int)soldier_type,(int)soldier_level);
				// The soldier icon depends on both type and level, so the same type at two levels
				// can show different icons.
				award_item.GetComponentInChildren <UISprite> ().spriteName = U3dCmn.GetIconFromSoldierID ((int)soldier_type,(int)soldier_level);
				U3dCmn.GetChildObjByName (award_item, "Num").GetComponent <UILabel> ().text = "+"+U3dCmn.GetNumStr(soldier_num);
				index++;
			}
		}
		
		// EquipStr uses the same id*count pairs as ItemStr, but its icons come from the equipment
		// descriptions.
		if (quest_info.EquipStr != string.Empty && quest_info.EquipStr != null) {
			string[] item_info_str = quest_info.EquipStr.Split ('*');
			int item_str_len = item_info_str.Length;
			for (int i = 0; i < (item_str_len / 2); i++) {
				uint item_id = uint.Parse (item_info_str [i * 2]);
				uint item_num = uint.Parse (item_info_str [i * 2 + 1]);

				int column = index % 5;
				int row = index / 5;
				
				x = column * grid_width;
				y = row * grid_height;
				
				GameObject award_item = NGUITools.AddChild (reward_obj, reward_item);
				award_item.transform.localPosition = new Vector3 (x, y, 0);
				EquipDescInfo equip_info = U3dCmn.GetEquipDesc(item_id);
				award_item.GetComponentInChildren <UISprite> ().spriteName = equip_info.IconName;
				U3dCmn.GetChildObjByName (award_item, "Num").GetComponent <UILabel> ().text = "+"+U3dCmn.GetNumStr(item_num);
				index++;
			}
		}
	}
	
	/// <summary>
	/// Dispatches on the kind stored by the last RevealPanel, with true as the second argument for
	/// character quests. ClosePanel runs straight after the call, whichever branch ran.
	/// </summary>
	public void ClaimQuest(){
		if (quest_type == QUEST_TYPE.CHAR) {
			QuestManager.Instance.ClaimCharQuest(now_char_quest,true);
		} else if(quest_type == QUEST_TYPE.BUILD){
			QuestManager.Instance.ClaimBuildQuest(now_building_quest);
		}else if(quest_type == QUEST_TYPE.DAILY){
			QuestManager.Instance.ClaimDailyQuest(now_daily_quest);
		}
		ClosePanel ();
	}
}

/// <summary>
/// Quest item.
/// </summary>
public class QuestItem : MonoBehaviour
{
	
	/// <summary>
	/// For character and building quests this shows when the finished flag is 1; for daily quests
	/// it shows only once an accepted quest's current value reaches its target.
	/// </summary>
	public UIImageButton claim_btn;
	
	public UISprite quest_icon;
	
	/// <summary>
	/// Shown only for an accepted daily quest that has not yet reached its target.
	/// </summary>
	public UIImageButton instant_finish_btn;
	
	public UIImageButton accept_btn;
	
	public UILabel desc_label;
	
	/// <summary>
	/// Optional, like progress_label below: both are null-checked, so rows without these labels
	/// still work.
	/// </summary>
	public UILabel star_label;
	
	public UILabel progress_label;
	
	/// <summary>
	/// Target of OpenQuestDetailPanel; the row hands its stored quest to this panel.
	/// </summary>
	public QuestDetailPanel quest_detail_panel;
	
	
	
	/// <summary>
	/// Set by whichever Initial method ran last; it decides which stored quest OpenQuestDetailPanel
	/// and ClaimReward use.
	/// </summary>
	private QUEST_TYPE quest_type;
	private GAMECMD.CharQuest char_quest = new GAMECMD.CharQuest ();

	private GAMECMD.BuildingQuest build_quest = new GAMECMD.BuildingQuest ();
	
	private GAMECMD.DailyQuest daily_quest = new GAMECMD.DailyQuest ();
	
	// Use this for initialization
	void Awake ()
	{
	
	}

	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	/// <summary>
	/// Shows the claim button from the finished flag, then the description and icon from the same
	/// character table RevealPanel uses.
	/// </summary>
	public void InitialCharQuest(GAMECMD.CharQuest quest){
		char_quest = quest;
		quest_type = QUEST_TYPE.CHAR;
		if (quest.bFinished4 == 1) {
			claim_btn.gameObject.SetActive(true);
		} else {
			claim_btn.gameObject.SetActive(false);
		}
		
		CharQuestInfo charquest_info = U3dCmn.GetCharQuestFromMb((int)quest.nType1,(int)quest.nVal2,(int)quest.nExtVal3);
		
		desc_label.text = charquest_info.Desc;
		
		quest_icon.spriteName = charquest_info.IconName;
	}

	/// <summary>
	/// Same as InitialCharQuest, but for building quests, using their finished flag and building id
	/// lookup.
	/// </summary>
	public void InitialBuildQuest(GAMECMD.BuildingQuest quest){
		build_quest = quest;
		quest_type = QUEST_TYPE.BUILD;
		if (quest.bFinished3 == 1) {
			claim_btn.gameObject.SetActive(true);
		} else {
			claim_btn.gameObject.SetActive(false);
		}
		
		BuildQuestInfo build_quest_info = U3dCmn.GetBuildingQuestFromMb((int)quest.nBuildingID1,(int)quest.nVal2);
		
		desc_label.text = build_quest_info.Desc;
		
		quest_icon.spriteName = build_quest_info.IconName;
	}
	
	/// <summary>
	/// An accepted quest hides accept, shows "current/target" and then either claim or instant
	/// finish. For example, 3 of 5 shows "3/5" with instant finish. An unaccepted quest hides claim
	/// and instant finish, clears the progress text and shows accept only while IsAcceptDailyQuest
	/// is false.
	/// </summary>
	public void InitialDailyQuest(GAMECMD.DailyQuest quest){
		daily_quest = quest;
		quest_type = QUEST_TYPE.DAILY;
		DailyQuestInfo daily_quest_info = U3dCmn.GetDailyQuestFromMb((int)quest.nType1,(int)quest.nStar2);
	
		desc_label.text = daily_quest_info.Desc;
		
		quest_icon.spriteName = daily_quest_info.IconName;
		
		if (star_label != null) {
			star_label.text = quest.nStar2.ToString();
		}
		
		
	
		if (quest.bAccepted5 == 1) {
			accept_btn.gameObject.SetActive(false);
			if(progress_label!=null){
				progress_label.text = quest.nCurVal3 + "/" + daily_quest_info.Target;
			}
			// Claim appears only when the current value equals the target exactly.
			if(quest.nCurVal3 == daily_quest_info.Target){
				instant_finish_btn.gameObject.SetActive(false);
				claim_btn.gameObject.SetActive(true);
			}else{
				instant_finish_btn.gameObject.SetActive(true);
				claim_btn.gameObject.SetActive(false);
			}
			
		} else {
			if(progress_label!=null){
				progress_label.text = string.Empty;
			}
			claim_btn.gameObject.SetActive(false);
			instant_finish_btn.gameObject.SetActive(false);
			if(QuestManager.Instance.IsAcceptDailyQuest){
				accept_btn.gameObject.SetActive(false);
			}else{
				accept_btn.gameObject.SetActive(true);
			}
		
		}
	}
	
	/// <summary>
	/// Passes the struct stored by the last Initial call to the matching RevealPanel overload; with
	/// no Initial call, quest_type keeps its default value.
	/// </summary>
	public void OpenQuestDetailPanel(){
			if (quest_type == QUEST_TYPE.CHAR) {
				quest_detail_panel.RevealPanel (char_quest);
			} else if (quest_type == QUEST_TYPE.BUILD) {
				quest_detail_panel.RevealPanel (build_quest);
			} else if (quest_type == QUEST_TYPE.DAILY) {
				quest_detail_panel.RevealPanel (daily_quest);
			}
	}
	

	
	/// <summary>
	/// Dispatches like QuestDetailPanel.ClaimQuest, but closes no panel.
	/// </summary>
	public void ClaimReward(){
		if (quest_type == QUEST_TYPE.CHAR) {
			QuestManager.Instance.ClaimCharQuest(char_quest,true);
		} else if (quest_type == QUEST_TYPE.BUILD) {
			QuestManager.Instance.ClaimBuildQuest(build_quest);
		} else if (quest_type == QUEST_TYPE.DAILY) {
			QuestManager.Instance.ClaimDailyQuest(daily_quest);
		}
	}
	
	public void AcceptQuest(){
		// When today's used count has reached the daily limit, the player is offered a paid reset
		// instead. The reset cost is formatted into the message, and SureResetDailyQuest runs on
		// confirm.
		if (QuestManager.Instance.DailyUsedNumToday >= CommonMB.DailyQuestDesc_Info.DailyQuestNumPerDay) {
			string str = string.Format(U3dCmn.GetWarnErrTipFromMB ((int)MB_TEXT.DAILY_QUEST_USEDUP_SPEND_RESET),CommonMB.DailyQuestDesc_Info.ResetDailyQuestCost);
			PopConfirmWin.instance.ShowPopWin (str, SureResetDailyQuest);
		} else {
			QuestManager.Instance.AcceptDailyQuest (daily_quest);
		}
	}
	
	/// <summary>
	/// If the reset cost is more than the player's diamonds, only the recharge prompt opens and no
	/// reset is requested; an exactly equal balance is allowed.
	/// </summary>
	private void SureResetDailyQuest(GameObject obj){
		if (CommonMB.DailyQuestDesc_Info.ResetDailyQuestCost > CommonData.player_online_info.Diamond) {
			U3dCmn.ShowRechargePromptWindow();
			return;
		}
		//发送重置日常任务消息
		QuestManager.Instance.ResetDailyQuest ();
	}
	
	/// <summary>
	/// The cost is FinishDailyQuestCost times the star count of QuestManager's accepted daily
	/// quest, not this row's quest. For example, a cost of 10 and 3 stars asks for 30.
	/// </summary>
	private void InstantFinish(){
		int cost_num = CommonMB.DailyQuestDesc_Info.FinishDailyQuestCost * (int)QuestManager.Instance.AcceptedDailyQuest.nStar2;
		string str = string.Format (U3dCmn.GetWarnErrTipFromMB ((int)MB_TEXT.SPEND_DIAMOND_FINISH_QUEST), cost_num);
		PopConfirmWin.instance.ShowPopWin (str, SrueInstantFinish);
	}
	
	private void SrueInstantFinish(GameObject obj){
		// The cost is worked out again here from the same values, rather than passed on from
		// InstantFinish.
		int cost_num = CommonMB.DailyQuestDesc_Info.FinishDailyQuestCost * (int)QuestManager.Instance.AcceptedDailyQuest.nStar2;
		if(cost_num>CommonData.player_online_info.Diamond){
			U3dCmn.ShowRechargePromptWindow();
			return;
		}
		// The command below carries only header and command ids, so this row's quest is stored on
		// QuestManager before sending.
		QuestManager.Instance.claim_daily_quest = daily_quest;
		GAMECMD.CTS_GAMECMD_DIRECT_FINISH_DAILY_QUEST_T cmd;
		cmd.nCmd1 = (byte)GAMECMD.HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		cmd.nGameCmd2 = (uint)GAMECMD.GAME_MSG.GAMECMD_DIRECT_FINISH_DAILY_QUEST;
		TcpMsger.SendLogicData (cmd);
		//请求协议块
		LoadingManager.instance.AddLoadingCmd((int)GAMECMD.GAME_MSG.GAMECMD_DIRECT_FINISH_DAILY_QUEST);
	}
}
