using UnityEngine;

/// <summary>
/// The window for writing a mail; a reply opens it with the receiver filled in.
/// </summary>
public class WriteMessageWin : MonoBehaviour
{
	public UIInput recv_input;		//收信人

	#region 打开窗口
	public static GameObject OpenWindow()
	{
		GameObject obj = U3dCmn.GetObjFromPrefab("Message/WriteMessageWin");
		if (obj != null)
		{
			obj.transform.localPosition = new Vector3(0,0,CommonData.GetDepth());
		}
		return obj;
	}
	#endregion

	#region 删除窗口
	void DismissPanel()
	{
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}
	#endregion
}
