using UnityEngine;

// 胜利之路入口: the victory-path launch window
public class VPLaunchWin : MonoBehaviour
{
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

	// The victory-path state belongs to VPManager, which the victory-path issue brings in
	public void InitialData()
	{
	}
}
