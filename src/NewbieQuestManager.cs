using UnityEngine;

/// <summary>
/// The newbie quests after the guide dialog: the quest now running is the row of NewBieQuest whose
/// ID is the player's NewbieGuideStep; its Guide column names the flag that marks its target
/// reached, kept in PlayerPrefs per account ("abc:ATTACKVICTORPATH" for account "abc").
/// </summary>
public class NewbieQuestManager : MonoBehaviour
{
	public static NewbieQuestManager Instance 
	{ 
		get {
            if (mInst == null)
			{
				mInst = FindObjectOfType(typeof(NewbieQuestManager)) as NewbieQuestManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("NewbieQuestManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<NewbieQuestManager>();
				}
			}
			return mInst;
        }
    }
    private static NewbieQuestManager mInst = null;

	public static bool finish_newbie = false;					// 新手任务全部完成
	public static string attack_victorpath_key = "ATTACKVICTORPATH";	// 攻打胜利之路
	public bool now_quest_complete = false;						// 当前新手任务的目标已达成
	public GameObject ui_prompt_arrow;							// 引导箭头

	void Awake()
	{
		ui_prompt_arrow = new GameObject("UIPromptArrow");
		ui_prompt_arrow.transform.parent = transform;
		ui_prompt_arrow.SetActive(false);
	}

	static string FlagKey(string key)
	{
		return CommonData.player_online_info.AccountName + ":" + key;
	}

	// 记下新手任务目标已达成
	public void FinishNewbieQuest(string key)
	{
		PlayerPrefs.SetInt(FlagKey(key), 1);
	}

	// 检查当前新手任务的目标是否已达成
	public void WhetherCompleteNowQuest()
	{
		now_quest_complete = false;
		int step = (int)CommonData.player_online_info.NewbieGuideStep;
		if (finish_newbie || !CommonMB.NewBieQuestInfo_Map.Contains(step))
			return;
		NewBieQuestInfo info = (NewBieQuestInfo)CommonMB.NewBieQuestInfo_Map[step];
		now_quest_complete = PlayerPrefs.GetInt(FlagKey(info.Guide), 0) == 1;
	}

	// 目标已达成: 箭头指向关闭窗口, 回去领取
	public void GuildeCloseWindow()
	{
		if (now_quest_complete)
			ui_prompt_arrow.SetActive(true);
	}

	public void HideUIPromptArrow()
	{
		ui_prompt_arrow.SetActive(false);
	}

	#region research
	// 引导研究: the arrow points at the research button while the newbie quest asks for a research
	public void GuideTechBtn()
	{
		int step = (int)CommonData.player_online_info.NewbieGuideStep;
		if (!finish_newbie && CommonMB.NewBieQuestInfo_Map.Contains(step)
			&& ((NewBieQuestInfo)CommonMB.NewBieQuestInfo_Map[step]).Guide == "RESEARCHTECH")
			ui_prompt_arrow.SetActive(true);
	}
	#endregion

	#region barracks
	// hides the arrow that points at a building (4: the barracks) once its window is open
	public void HidePromptArrow(int building)
	{
		ui_prompt_arrow.SetActive(false);
	}

	// 引导训练: the arrow points at the soldier tab, then at a soldier, while the newbie quest asks
	// for training
	public void GuideTrainSoldierTab()
	{
		GuideTrainSoldier();
	}

	public void GuideSelectSoldier()
	{
		GuideTrainSoldier();
	}

	void GuideTrainSoldier()
	{
		int step = (int)CommonData.player_online_info.NewbieGuideStep;
		if (!finish_newbie && CommonMB.NewBieQuestInfo_Map.Contains(step)
			&& ((NewBieQuestInfo)CommonMB.NewBieQuestInfo_Map[step]).Guide == "TRAINSOLDIER")
			ui_prompt_arrow.SetActive(true);
	}
	#endregion

	#region deploy window
	// 引导出征: while the newbie quest asks for the Victor Path, the arrow points at max force, then
	// at the march button
	public void GuideMarchMaxForce()
	{
		GuideMarch();
	}

	public void GuideMarchStart()
	{
		GuideMarch();
	}

	void GuideMarch()
	{
		int step = (int)CommonData.player_online_info.NewbieGuideStep;
		if (!finish_newbie && CommonMB.NewBieQuestInfo_Map.Contains(step)
			&& ((NewBieQuestInfo)CommonMB.NewBieQuestInfo_Map[step]).Guide == attack_victorpath_key)
			ui_prompt_arrow.SetActive(true);
	}
	#endregion
}
