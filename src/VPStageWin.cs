using UnityEngine;

public class VPStageWin : MonoBehaviour
{
	public UILabel stage_label;
	public UILabel star_label;
	public UILabel try_num_label;

	public static GameObject OpenWindow()
	{
		GameObject obj = U3dCmn.GetObjFromPrefab("VP/VPStageWin");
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

	//一个大关卡: 各小关的星数与剩余挑战次数
	public void InitialData(uint stage, GAMECMD.VictorPathLevelStar[] stars)
	{
		stage_label.text = stage.ToString();
		string text = string.Empty;
		for (int i = 0; i < stars.Length; i++)
		{
			text += stars[i].nLevel1 + ":" + stars[i].nStar2 + "\n";
		}
		star_label.text = text;
		try_num_label.text = VPManager.Instance.try_num.ToString();
	}

	void RefreshStarData()
	{
		VPManager.Instance.RefreshVpStageData();
	}
}
