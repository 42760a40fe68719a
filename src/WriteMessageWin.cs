using UnityEngine;

/// <summary>
/// The window for writing a mail; a reply opens it with the receiver filled in.
/// </summary>
public class WriteMessageWin : MonoBehaviour
{
	public UIInput recv_input;		//收信人
	public UIInput title_input;		//标题
	public UIInput text_input;		//内容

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

	#region 发送
	// An empty receiver or text warns and sends nothing; the reply closes the window
	void SendMail()
	{
		if (recv_input.text == string.Empty)
			U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.RECEIVER_IS_NULL));
		else if (text_input.text == string.Empty)
			U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.CONTENT_IS_NULL));
		else
			MessageManager.ReqSendMail(recv_input.text, title_input.text, text_input.text);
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
