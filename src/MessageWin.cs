using UnityEngine;

// 邮件: the mail window
public class MessageWin : MonoBehaviour
{
	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("Message/MessageWin");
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
}
