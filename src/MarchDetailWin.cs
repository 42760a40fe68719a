/*
 * Lists a deployment's troops, one per line, and closes from its button, returning its CommonData
 * depth.
 */
using UnityEngine;

// 部队详情: the troops of a deployment, slot by slot
public class MarchDetailWin : MonoBehaviour
{
	public static uint combat_type;
	public UILabel army_label;
	public GameObject close_btn;

	void Awake()
	{
		UIEventListener.Get(close_btn).onClick = obj => DismissPanel();
	}

	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("March/MarchDetailWin");
		if (go != null)
			go.transform.localPosition = new Vector3(0f, 0f, CommonData.GetDepth());
		return go;
	}

	public void InitialData(GAMECMD.ArmyDeploy[] army)
	{
		string text = "";
		// Each line is the slot number row*3+col, then the soldier name and the count; row 1, col
		// 2 gives slot 5.
		foreach (GAMECMD.ArmyDeploy unit in army)
			text += (unit.nRow1 * 3 + unit.nCol2) + " " + U3dCmn.GetSoldierInfoFromMb((int)unit.nExcelID3, (int)unit.nLevel4).Name + " " + U3dCmn.GetNumStr(unit.nNum5) + "\n";
		// Drops the last newline; an empty army leaves an empty label.
		army_label.text = text.TrimEnd('\n');
	}

	void DismissPanel()
	{
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}
}
