using UnityEngine;
using GAMECMD;

// 邮件: the mail window; its list shows the web notices, then the mails. A row opens its notice
// or mail in MailDetailPanel, whose closing draws the list again
public class MessageWin : MonoBehaviour
{
	public static bool ShowMailDeatialPanel = false;
	public MailDetailPanel	mail_detail_panel;		//邮件详细
	public UIGrid			mail_grid;				//邮件列表
	public GameObject		mail_item;				//邮件列表项
	bool initial_ui = false;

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

	void Awake()
	{
		// The prefab links the detail panel to this window and to the list that it covers.
		mail_detail_panel = U3dCmn.GetChildObjByName(gameObject, "mail_detail_panel").GetComponent<MailDetailPanel>();
		mail_detail_panel.message_win = this;
		mail_detail_panel.personal_mail_panel = mail_detail_panel.sys_panel = mail_detail_panel.announce_panel = mail_grid.gameObject;
	}

	void Start()
	{
		InitialData(true);
	}

	void Update()
	{
		if (initial_ui)
		{
			initial_ui = false;
			RefreshList();
		}
	}

	#region 初始化数据
	// refresh asks the server for the lists again; their replies call InitialData(false)
	public void InitialData(bool refresh)
	{
		if (refresh)
		{
			MessageManager.instance.ReqNotification();
			MessageManager.instance.ReqMailList();
		}
		initial_ui = true;
	}
	#endregion

	#region 邮件列表
	void RefreshList()
	{
		mail_grid.gameObject.SetActive(true);
		U3dCmn.DeleteChildObj(mail_grid.gameObject);
		for (int i = 0; i < MessageManager.instance.notice_list.Count; i++)
		{
			Web_Notification_T notice = MessageManager.instance.notice_list[i];
			GameObject item = NGUITools.AddChild(mail_grid.gameObject, mail_item);
			item.name = "NoticeItem" + i;
			item.GetComponentInChildren<UILabel>().text = DataConvert.BytesToStr(notice.pszTitle5);
			UIEventListener.Get(item).onClick = delegate { mail_detail_panel.RevealAnnouncePanel(notice); };
		}
		for (int i = 0; i < MessageManager.instance.mail_list.Count; i++)
		{
			MailUnit unit = MessageManager.instance.mail_list[i];
			GameObject item = NGUITools.AddChild(mail_grid.gameObject, mail_item);
			item.name = "MailItem" + i;
			item.GetComponentInChildren<UILabel>().text = DataConvert.BytesToStr(unit.szTitle12);
			UIEventListener.Get(item).onClick = delegate { mail_detail_panel.RevealPanel(unit); };
		}
		mail_grid.Reposition();
	}
	#endregion
}
