using UnityEngine;

// 抽奖: the lottery window
public class DrawInfoWin : MonoBehaviour
{
	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("Draw/DrawInfoWin");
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

	// There is no lottery message in GAME_MSG, so the window shows what its prefab holds
	public void GetDrawLottery()
	{
	}
}
