using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The quest window: character, building and daily quests on three tabs, one QuestItem row per
/// quest, and the detail panel that opens over the list.
/// </summary>
public class QuestWin : MonoBehaviour
{
	public const string PREFAB = "Quest/QuestWin";
	public UICheckbox	char_tab;
	public UICheckbox	build_tab;
	public UICheckbox	daily_tab;
	public GameObject	char_quest_panel;
	public GameObject	build_quest_panel;
	public GameObject	daily_quest_panel;
	public UIGrid		char_grid;
	public UIGrid		build_grid;
	public UIGrid		daily_grid;
	public GameObject	quest_item;
	public GameObject	detail_panel;

	public bool ShowQuestDeatialPanel = false;
	QuestDetailPanel quest_detail;
	int item_num = 0;

	void Awake()
	{
		// What the prefab wires: the tabs are one group and each rebuilds the list when ticked;
		// the detail panel reports to this window and hides its list panels; it starts hidden,
		// on the character tab.
		char_tab.radioButtonRoot = build_tab.radioButtonRoot = daily_tab.radioButtonRoot = transform;
		char_tab.onStateChange = build_tab.onStateChange = daily_tab.onStateChange = delegate(bool state) { if (state) InitialData(); };
		quest_detail = detail_panel.GetComponent<QuestDetailPanel>();
		quest_detail.quest_win = this;
		quest_detail.quest_detail_panel = detail_panel;
		quest_detail.char_quest_panel = char_quest_panel;
		quest_detail.build_quest_panel = build_quest_panel;
		quest_detail.daily_quest_panel = daily_quest_panel;
		detail_panel.SetActive(false);
		char_tab.isChecked = true;
	}

	public static GameObject OpenWindow()
	{
		GameObject obj = U3dCmn.GetObjFromPrefab(PREFAB);
		if (obj != null)
		{
			obj.transform.localPosition = new Vector3(0f, 0f, CommonData.GetDepth());
		}
		QuestManager.Instance.ReqQuestList();
		return obj;
	}

	void DismissPanel()
	{
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}

	// 重建选中页签的任务列表; 详细面板打开时不动
	public void InitialData()
	{
		if (ShowQuestDeatialPanel)
			return;
		char_quest_panel.SetActive(char_tab.isChecked);
		build_quest_panel.SetActive(build_tab.isChecked);
		daily_quest_panel.SetActive(daily_tab.isChecked);
		UIGrid grid = char_tab.isChecked ? char_grid : (build_tab.isChecked ? build_grid : daily_grid);
		U3dCmn.DeleteChildObj(grid.gameObject);
		item_num = 0;
		if (char_tab.isChecked)
		{
			foreach (GAMECMD.CharQuest quest in QuestManager.Instance.CharQuestList)
				AddItem(grid).InitialCharQuest(quest);
		}
		else if (build_tab.isChecked)
		{
			foreach (GAMECMD.BuildingQuest quest in QuestManager.Instance.BuildQuestList)
				AddItem(grid).InitialBuildQuest(quest);
		}
		else
		{
			foreach (GAMECMD.DailyQuest quest in QuestManager.Instance.DailyQuestList)
				AddItem(grid).InitialDailyQuest(quest);
		}
		grid.Reposition();
	}

	QuestItem AddItem(UIGrid grid)
	{
		GameObject obj = NGUITools.AddChild(grid.gameObject, quest_item);
		obj.name = "quest_item" + (item_num++);
		QuestItem item = obj.GetComponent<QuestItem>();
		item.quest_detail_panel = quest_detail;
		return item;
	}
}
