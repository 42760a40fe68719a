/*
 * Shows a combat result from the WC/WCBattleResultWin prefab. OpenWindow uses
 * CommonData.GetDepth() as the z of the window. InitialByCombatData fills in the attacker and
 * defender names. DismissPanel hands that z back to CommonData.SubDepth and then destroys the
 * window.
 */
using UnityEngine;

public class WCBattleResultWin : MonoBehaviour
{
	public UILabel attacker_label;
	public UILabel defender_label;

	public static GameObject OpenWindow()
	{
		GameObject obj = U3dCmn.GetObjFromPrefab("WC/WCBattleResultWin");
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

	public void InitialByCombatData(CombatData combat_data)
	{
		attacker_label.text = combat_data.AttackerName;
		defender_label.text = combat_data.DefenderName;
	}
}
