/*
 * Shows the guild development points won in a guild instance battle; the window takes a depth from
 * CommonData when opened and gives it back when closed.
 */
using UnityEngine;

public class GIBattleLogWin : MonoBehaviour
{
	public UILabel dev_label;

	public static GameObject OpenWindow()
	{
		GameObject obj = U3dCmn.GetObjFromPrefab("GuildInstance/GIBattleLogWin");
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

	//军团副本胜利: 获得的军团发展度
	public void InitialData(uint dev)
	{
		dev_label.text = dev.ToString();
	}
}
