using UnityEngine;

/// <summary>
/// The friends window, opened for the account in account_id (a mail's sender to add).
/// </summary>
public class SNSWin : MonoBehaviour
{
	public static ulong account_id = 0;

	#region 打开窗口
	public static GameObject OpenWindow()
	{
		GameObject obj = U3dCmn.GetObjFromPrefab("SNS/SNSWin");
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
