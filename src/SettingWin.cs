/*
 * Opens the settings window from its prefab at the next CommonData depth, and gives that depth
 * back when the window is dismissed. If OpenMarket is set before opening, Start shows the market
 * help text instead.
 */
using UnityEngine;

// 设置: settings and help
public class SettingWin : MonoBehaviour
{
	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("Setting/SettingWin");
		if (go != null)
		{
			go.transform.localPosition = new Vector3(0f, 0f, CommonData.GetDepth());
		}
		return go;
	}

	void DismissPanel()
	{
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}

	#region market
	public static bool OpenMarket = false;		// opens on the market's help
	public UILabel help_label;

	void Start()
	{
		if (OpenMarket)
		{
			help_label.text = U3dCmn.GetWarnErrTipFromMB(1602);
			// Cleared so that the next opening shows the default help.
			OpenMarket = false;
		}
	}
	#endregion
}
