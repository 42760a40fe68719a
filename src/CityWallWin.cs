/*
 * Shows the wall's level, its defence panel and the auto-accept box, and wires save and recall to
 * DefenseManager. RefreshData reloads both the box and the panel from DefenseManager. A change to
 * the box reaches the server only when it differs from the value already held.
 */
using UnityEngine;

// 城墙: the wall's troops (CityDefensePanel), save / recall-all, and auto-accepting assistance
public class CityWallWin : MonoBehaviour
{
	public UILabel level_label;
	public UICheckbox auto_assist_check;
	public GameObject save_btn;
	public GameObject recall_btn;
	public GameObject close_btn;
	public CityDefensePanel defense_panel;
	BuildingManager.BuildingStateInfo building_info;

	void Awake()
	{
		if (defense_panel == null)
			defense_panel = transform.Find("defense_panel").GetComponent<CityDefensePanel>();
		// Save and recall act on DefenseManager's state, not on this window's.
		UIEventListener.Get(save_btn).onClick = obj => DefenseManager.Instance.SaveDefense();
		UIEventListener.Get(recall_btn).onClick = obj => DefenseManager.Instance.RecallDefense();
		UIEventListener.Get(close_btn).onClick = obj => DismissPanel();
		auto_assist_check.onStateChange = OnAutoAssistChange;
	}

	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("CityWall/CityWallWin");
		if (go != null)
			go.transform.localPosition = new Vector3(0f, 0f, CommonData.GetDepth());
		return go;
	}

	public void InitialData(BuildingManager.BuildingStateInfo unit)
	{
		building_info = unit;
		level_label.text = unit.Level.ToString();
		RefreshData();
	}

	public void RefreshData()
	{
		auto_assist_check.isChecked = DefenseManager.Instance.auto_accept_assist != 0;
		defense_panel.InitialData();
	}

	// only a change by the player is sent: RefreshData sets the box to the value already held
	void OnAutoAssistChange(bool state)
	{
		byte accept = (byte)(state ? 1 : 0);
		if (accept != DefenseManager.Instance.auto_accept_assist)
			DefenseManager.Instance.SetAutoAcceptAssist(accept);
	}

	void DismissPanel()
	{
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}
}
