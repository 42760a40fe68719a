using UnityEngine;

// 胜利之路入口: the victory-path launch window
public class VPLaunchWin : MonoBehaviour
{
	public UIGrid stage_grid;

	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("VP/VPLaunchWin");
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

	// the stages that can be fought, stage1..stageN: one opens its stage window
	public void InitialData()
	{
		for (uint i = 1; i <= VPManager.Instance.max_stage; i++)
		{
			uint stage = i;
			GameObject item = new GameObject("stage" + stage);
			item.transform.parent = stage_grid.transform;
			item.AddComponent<UILabel>().text = stage.ToString();
			UIEventListener.Get(item).onClick = obj => VPManager.Instance.OpenVPSceneWin(stage);
		}
		stage_grid.Reposition();
	}
}
