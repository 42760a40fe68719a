/*
 * Shows a won conquest-road battle's attacker, defender and stars in a window placed at the next
 * CommonData depth. InitialByCombatData fills the labels after opening. DismissPanel returns the
 * depth before destroying the window.
 */
using UnityEngine;

public class VPBattleLogWin : MonoBehaviour
{
	public UILabel attacker_label;
	public UILabel defender_label;
	public UILabel star_label;

	public static GameObject OpenWindow()
	{
		GameObject obj = U3dCmn.GetObjFromPrefab("VP/VPBattleLogWin");
		if (obj != null)
		{
			obj.transform.localPosition = new Vector3(0, 0, CommonData.GetDepth());
		}
		return obj;
	}

	void DismissPanel()
	{
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}

	//征服之路胜利: 双方名字与获得的星数
	public void InitialByCombatData(CombatData combat_data, uint star)
	{
		attacker_label.text = combat_data.AttackerName;
		defender_label.text = combat_data.DefenderName;
		// The star count is shown as a plain number.
		star_label.text = star.ToString();
	}
}
