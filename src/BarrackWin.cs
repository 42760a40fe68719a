/*
 *  功能：训练场Win
 */
using UnityEngine;

public class BarrackWin : MonoBehaviour
{
	public UILabel				title_label;
	public UICheckbox			detail_tab;
	public UICheckbox			soldier_tab;
	public UICheckbox			training_tab;
	public GameObject			soldier_obj;
	public GameObject			soldier_item;
	public UIDraggablePanel		soldier_panel;
	public UIGrid				soldier_grid;
	public GameObject			train_soldier_panel;
	public GameObject			training_obj;
	public GameObject			training_item;
	public UIGrid				training_grid;
	public UILabel				food_label;
	public UILabel				wood_label;
	public UILabel				ore_label;
	public UILabel				gold_label;
	public UILabel				diamond_label;
	//建筑物界面
	public GameObject			buidling_obj;
	public BuildingInfoPanel	building_info_panel;
	/// <summary>
	/// Building state handed in by InitialData. RefreshData reads its Level for the title, and
	/// BuildFinish changes its BuildState and Level in place when this building's construction
	/// completes.
	/// </summary>
	BuildingManager.BuildingStateInfo now_unit;
    /// <summary>
    /// Set by InitialData and consumed by the next Update, so a full refresh runs once now_unit has
    /// been assigned.
    /// </summary>
    private bool				initial_ui = false;

	/// <summary>
	/// Static flags shared with other windows. Update polls ShowSoldierPanel to switch to the
	/// soldier tab. While ShowTrainSoldierUI is true, RefreshData leaves the training sub-panel as
	/// it is and RefreshTopRes skips the resource labels.
	/// </summary>
	public static bool	ShowSoldierPanel = false;
	public static bool	ShowTrainSoldierUI = false;
	private ServerControl now_server_control;

	void Awake()
	{
		// Only iPhone and iPad get a scale from CommonData; other devices keep the prefab's scale.
		if (U3dCmn.GetDeviceType () == CMNCMD.DEVICE_TYPE.IPHONE) 
		{
			transform.localScale = CommonData.iphonescale;
		} 
		else if (U3dCmn.GetDeviceType () == CMNCMD.DEVICE_TYPE.IPAD) 
		{
			transform.localScale = CommonData.ipadscale;
		}
		soldier_obj.SetActive (false);
		training_obj.SetActive (false);
		buidling_obj.SetActive (false);

		// The returned control's Value caps which soldier levels the soldier tab lists.
		now_server_control = U3dCmn.GetServerControl(3);
		// What the prefab wires: the tabs are one group, each showing its panel and rebuilding when
		// ticked; the panels' scripts.
		building_info_panel = buidling_obj.GetComponent<BuildingInfoPanel>();
		soldier_item.GetComponent<SoldierClass>().train_soldier_panel = train_soldier_panel.GetComponent<TrainSoldierPanel>();
		detail_tab.radioButtonRoot = soldier_tab.radioButtonRoot = training_tab.radioButtonRoot = transform;
		// Unticking a tab hides its panel. Ticking one shows it and rebuilds its content through
		// RefreshData.
		detail_tab.onStateChange = delegate(bool state) { buidling_obj.SetActive(state); if (state) RefreshData(); };
		soldier_tab.onStateChange = delegate(bool state) { soldier_obj.SetActive(state); if (state) RefreshData(); };
		training_tab.onStateChange = delegate(bool state) { training_obj.SetActive(state); if (state) RefreshData(); };
		// Setting this fires the detail tab's handler, so the building panel is shown and
		// RefreshData runs while Awake is still going.
		detail_tab.isChecked = true;
	}

	void Start()
	{
		// This subscription is removed again in DismissPanel.
		PlayerInfoManager.instance.RefreshPlayerDataCallBack += RefreshTopRes;
	}

	void Update()
	{
		// One-shot request: another window sets the flag, and the next frame switches to the
		// soldier tab and clears it.
		if (ShowSoldierPanel) 
		{
			soldier_tab.isChecked = true;
			ShowSoldierPanel = false;
		}
		if (initial_ui) 
		{
			RefreshData ();
			initial_ui = false;
		}
	}

	/// <summary>
	/// Builds the window from its prefab and places it at the depth from CommonData.GetDepth, which
	/// DismissPanel gives back through SubDepth. The caller must then call InitialData on the
	/// returned object, which can be null.
	/// </summary>
	public static GameObject OpenWindow()
	{
		GameObject barrack_obj = U3dCmn.GetObjFromPrefab("Army/BarrackWin");
		if (barrack_obj != null) 
		{
			barrack_obj.transform.localPosition = new Vector3 (0f, 0f, CommonData.GetDepth ());
		}
		NewbieQuestManager.Instance.HidePromptArrow (4);
		NewbieQuestManager.Instance.GuideTrainSoldierTab ();
		return barrack_obj;
	}

	void DismissPanel()
	{
		// The static building callbacks are cleared before destroying the window, so later
		// building events no longer call into it.
		BuildingManager.BuildFinishCallBack = null;
		BuildingInfoPanel.UpgradeCallBack = null;
		BuildingInfoPanel.InstantUpgradeCallBack = null;
		BuildingInfoPanel.CancelsUpgradeCallBack = null;
		BuildingInfoPanel.SpeedUpCallBack = null;
		PlayerInfoManager.instance.RefreshPlayerDataCallBack -= RefreshTopRes;
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
		NewbieQuestManager.Instance.HideUIPromptArrow ();
	}

	public void InitialData(BuildingManager.BuildingStateInfo unit)
	{
		now_unit = unit;
		initial_ui = true;
	}

	void RefreshData()
	{
		title_label.text = string.Format (U3dCmn.GetWarnErrTipFromMB ((int)CMNCMD.MB_TEXT.BARRACK_TITLE), now_unit.Level);
		if (detail_tab.isChecked) 
		{
			ShowTrainSoldierUI = false;
			BuildingManager.BuildFinishCallBack = BuildFinish;
			BuildingInfoPanel.UpgradeCallBack = UpgradeBuilding;
			BuildingInfoPanel.InstantUpgradeCallBack = InstantUpgradeBuilding;
			BuildingInfoPanel.CancelsUpgradeCallBack = CancelUpgrade;
			BuildingInfoPanel.SpeedUpCallBack = SpeedUp;
			building_info_panel.InitialBuildingData(now_unit);
		} 
		else if (soldier_tab.isChecked) 
		{
			// When the training sub-panel is not open, the list panel is shown, the sub-panel is
			// hidden and its tween is reset to the start.
			if (!ShowTrainSoldierUI)
			{
				soldier_panel.gameObject.SetActive(true);
				train_soldier_panel.SetActive(false);
				train_soldier_panel.GetComponent<UITweener>().Reset();
				NewbieQuestManager.Instance.GuideSelectSoldier ();
			}
			// The grid is emptied and rebuilt from the full soldier table on every refresh.
			U3dCmn.DeleteChildObj(soldier_grid.gameObject);
			for (int idx = 0, max = CommonMB.SoldierMB_List.Count; idx < max; idx++)
			{
				SoldierMBInfo info = CommonMB.SoldierMB_List[idx];
				// Server control Value 0 lists levels up to 4. A positive Value lists levels up to
				// Value, so Value 6 hides levels 7 and above.
				if (now_server_control.Value == 0 && info.Level > 4) 
				{
					continue;
				}
				if (now_server_control.Value > 0 && info.Level > now_server_control.Value) 
				{
					continue;
				}
				// Names use the table index, so skipped entries leave gaps. For example, idx 7
				// gives "item07".
				string item_name = string.Format("item{0:D2}", idx);
				GameObject item_obj = NGUITools.AddChild(soldier_grid.gameObject, soldier_item);
				item_obj.name = item_name;
				item_obj.GetComponent<SoldierClass>().InitialData(info);
			}
			soldier_grid.Reposition();
		}
		else if (training_tab.isChecked)
		{
			ShowTrainSoldierUI = false;
			U3dCmn.DeleteChildObj(training_grid.gameObject);
			// The counter runs across both lists, so waiting entries are numbered after training
			// ones. Two training entries and one waiting entry give item00, item01 and item02.
			int count = 0;
			for (int idx = 0, max = SoldierManager.instance.TrainList.Count; idx < max; idx++)
			{
				string item_name = string.Format("item{0:D2}", count);
				GameObject item_obj = NGUITools.AddChild(training_grid.gameObject, training_item);
				item_obj.name = item_name;
				item_obj.GetComponent<TrainingItem>().InitialTrainData(SoldierManager.instance.TrainList[idx]);
				count++;
			}
			for (int idx = 0, max = SoldierManager.instance.WaitTrainList.Count; idx < max; idx++)
			{
				string item_name = string.Format("item{0:D2}", count);
				GameObject item_obj = NGUITools.AddChild(training_grid.gameObject, training_item);
				item_obj.name = item_name;
				item_obj.GetComponent<TrainingItem>().InitialWaitTrainData(SoldierManager.instance.WaitTrainList[idx]);
				count++;
			}
			training_grid.Reposition ();
		}
		// The resource bar is refreshed whichever tab is active.
		RefreshTopRes ();
	}

	void RefreshTrainSoldierPanel()
	{
		// Rebuilds the current tab first, then has the training sub-panel refresh its own UI.
		RefreshData ();
		train_soldier_panel.GetComponent<TrainSoldierPanel>().RefreshUI();
	}

	void ShowTrainingPanel()
	{
		training_tab.isChecked = true;
		RefreshData ();
	}

	void UpgradeBuilding()
	{
		// The upgrade request is sent and the window is closed.
		BuildingManager.instance.ReqBuild(now_unit.ExcelID, now_unit.AutoID);
		DismissPanel ();
	}

	void InstantUpgradeBuilding()
	{
		// The window stays open. BuildFinish updates it when this building's completion is
		// reported.
		BuildingManager.instance.ReqInstantBuild(now_unit.ExcelID, now_unit.AutoID);
	}

	public void BuildFinish(uint AutoID)
	{
		// Completion events for other buildings are ignored. A match clears the build state,
		// raises the level by one and redraws.
		if (now_unit.AutoID == AutoID) 
		{
			now_unit.BuildState = 0;
			now_unit.Level++;
			RefreshData();
		}
	}

	void CancelUpgrade()
	{
		string msg = U3dCmn.GetWarnErrTipFromMB ((int)CMNCMD.MB_TEXT.SURE_CANCEL_BUILDING);
		// Nothing is cancelled here. SureCancelUpgrade runs only if the confirm dialog's callback
		// fires, then cancels by EventID and closes the window.
		PopConfirmWin.instance.ShowPopWin (msg, SureCancelUpgrade);
	}

	void SureCancelUpgrade(GameObject obj)
	{
		BuildingManager.instance.CancelBuild(now_unit.EventID);
		DismissPanel();
	}

	private void SpeedUp()
	{
		GameObject win = AccelerateWin.OpenWindow ();
		if (win != null) 
		{
			// The build end time, total time, event ID and the building acceleration type are
			// passed as uint.
			win.GetComponent<AccelerateWin>().InitialData((uint)now_unit.BuildEndTime, (uint)now_unit.BuildTotalTime, now_unit.EventID, (uint)CMNCMD.enum_accelerate_type.building);
		}
	}

	private void RefreshTopRes()
	{
		if (!ShowTrainSoldierUI) {
			diamond_label.text = CommonData.player_online_info.Diamond.ToString ();
			food_label.text = U3dCmn.GetNumStr (CommonData.player_online_info.Food);
			wood_label.text = U3dCmn.GetNumStr (CommonData.player_online_info.Wood);
			ore_label.text = U3dCmn.GetNumStr (CommonData.player_online_info.Ore);
			gold_label.text = U3dCmn.GetNumStr (CommonData.player_online_info.Gold);
		}
	}
}
