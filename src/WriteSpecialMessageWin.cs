using UnityEngine;

/// <summary>
/// The window for writing a mail of a special kind, such as a GM reply with its title fixed.
/// </summary>
public class WriteSpecialMessageWin : MonoBehaviour
{
	public enum SpecialMailType
	{
		GM,
	}

	public SpecialMailType mail_type;
	public UIInput title_input;		//标题
	public UIInput text_input;		//内容

	#region 打开窗口
	public static GameObject OpenWindow()
	{
		GameObject obj = U3dCmn.GetObjFromPrefab("Message/WriteSpecialMessageWin");
		if (obj != null)
		{
			obj.transform.localPosition = new Vector3(0,0,CommonData.GetDepth());
		}
		return obj;
	}
	#endregion

	#region 发送
	// the GM form carries only its text; the reply closes the window
	void SendMail()
	{
		if (text_input.text == string.Empty)
			U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.CONTENT_IS_NULL));
		else
			MessageManager.ReqSendGMMail(text_input.text);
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
