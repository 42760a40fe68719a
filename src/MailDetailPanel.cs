/*
 * Fills one shared detail panel with a mail, or with a web notification, and wires its action
 * buttons. RevealPanel resets the panel and button visibility, chooses the sender line and buttons
 * from nType3 and nFlag4, and rebuilds the attachment icons through InitialAwardUI or
 * InitialLootUnitUI. Both builders parse a comma-separated list of '*'-separated numbers and place
 * icons in a five-column grid under the content label. RevealPanel stores the mail in now_unit,
 * which the private delete, reply and add-friend handlers act on, so it must run before any of
 * them. ClosePanel clears the static MessageWin.ShowMailDeatialPanel flag that both reveal methods
 * set.
 */
using UnityEngine;
using NGUI;
using GAMECMD;
using CMNCMD;

public class MailDetailPanel : MonoBehaviour 
{
	/// <summary>
	/// Owning message window; ClosePanel calls its InitialData(false) after hiding this panel.
	/// </summary>
	public MessageWin 	message_win;
	public GameObject 	personal_mail_panel;	//个人邮件size
	public GameObject 	sys_panel;				//全服邮件空间
	public GameObject	announce_panel;			//公告空间
	public GameObject	mail_detail_panel;		//公告或邮件底框
	public UILabel 		title_label;			//邮件标题
	public UILabel 		from_label;				//邮件来自
	public UILabel 		date_label;				//邮件日期
	public UILabel 		content_label;			//邮件公告内容
	public GameObject	award_obj;				//附件奖励
	public GameObject	award_item;				//附件UI
	
	public GameObject	reply_obj;				//回复
	public GameObject	delete_obj;				//删除
	public GameObject	add_friend_obj;			//添加好友
	public GameObject	turn_page_obj;			//翻页
	public GameObject	turn_mail_obj;			//翻信
	/// <summary>
	/// Mail last passed to RevealPanel. DeleteMail, ReplyMail and AddFriend read it, and
	/// RevealAnnouncePanel leaves it unchanged.
	/// </summary>
	MailUnit now_unit;
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	#region 显示邮件或者公告详细
	/// <summary>
	/// The panel is reused for every mail, so each call first restores the default layout:
	/// attachments hidden, reply, delete and add-friend shown, page and mail turners hidden. Then
	/// it narrows the buttons per mail kind, fills the text labels, and rebuilds the attachment
	/// icons.
	/// </summary>
	public void RevealPanel(MailUnit mail_unit)
	{
		now_unit = mail_unit;
		award_obj.SetActive(false);
		reply_obj.SetActive(true);
		delete_obj.SetActive(true);
		add_friend_obj.SetActive(true);
		MessageWin.ShowMailDeatialPanel = true;
		mail_detail_panel.gameObject.SetActive(true);
		mail_detail_panel.GetComponent<UITweener>().Play(true);
		turn_page_obj.SetActive(false);
		turn_mail_obj.SetActive(false);
		
		// Type 4 mails show the system text as sender. A GM-flagged one keeps reply but loses
		// add-friend, and any other flag loses reply.
		if (mail_unit.nType3 == 4)			//公告
		{
			sys_panel.gameObject.SetActive(false);
			from_label.text= string.Format(U3dCmn.GetWarnErrTipFromMB((int)MB_TEXT.MAIL_FROM),U3dCmn.GetWarnErrTipFromMB((int)MB_TEXT.SYSTEM));
			if (mail_unit.nFlag4 != (int)MAIL_FLAG.MAIL_GM)
			{
				reply_obj.SetActive(false);
			}
			else
			{
				add_friend_obj.SetActive(false);
			}
			
			// The award flag also hides delete and add-friend. Reply was already hidden above
			// because the flag is not MAIL_GM.
			if (mail_unit.nFlag4 == (int)MAIL_FLAG.MAIL_FLAG_AWARD)	//奖励系统通知
			{
				delete_obj.SetActive(false);
				add_friend_obj.SetActive(false);
			}		
		}		
		else if (mail_unit.nType3 == 1 || mail_unit.nType3 == 2)
		{	
			string guild_name = DataConvert.BytesToStr(mail_unit.szGuildName10);
			personal_mail_panel.gameObject.SetActive(false);
			if (guild_name == string.Empty)
			{
				from_label.text=string.Format(U3dCmn.GetWarnErrTipFromMB((int)MB_TEXT.MAIL_FROM),DataConvert.BytesToStr(mail_unit.szSender8));
			}
			else
			{
				from_label.text=string.Format(U3dCmn.GetWarnErrTipFromMB((int)MB_TEXT.MAIL_FROM),DataConvert.BytesToStr(mail_unit.szSender8) + "(" + guild_name +")");
			}
		}

		title_label.text = DataConvert.BytesToStr(mail_unit.szTitle12);
		date_label.text = DataConvert.TimeIntToStr(mail_unit.nTime6);
		content_label.text = DataConvert.BytesToStr(mail_unit.szText14);
		// Removes the icons left by the previous mail before any new ones are added. Without this,
		// icons would pile up across mails.
		U3dCmn.DeleteChildObj(award_obj);
		// Only these two flags populate award_obj. For every other mail it stays inactive from the
		// reset at the top.
		if (mail_unit.nFlag4 == (int)MAIL_FLAG.MAIL_FLAG_AWARD)	//带奖励邮件
		{	
			InitialAwardUI(DataConvert.BytesToStr(mail_unit.szExtData16));
		}
		
		// Loot mails use their own type codes, handled by InitialLootUnitUI, and never offer
		// add-friend.
		if (mail_unit.nFlag4 == (int)MAIL_FLAG.MAIL_FLAG_SHOW_LOOT)	//战报信件
		{	
			InitialLootUnitUI(DataConvert.BytesToStr(mail_unit.szExtData16));
			add_friend_obj.SetActive(false);
		}
	}
	#endregion
	
	#region 显示公告详细
	/// <summary>
	/// Shows a web notification in the same panel. Its reply, delete, add-friend and attachment
	/// parts are all hidden, because the handlers would still act on the mail stored in now_unit.
	/// </summary>
	public void RevealAnnouncePanel(Web_Notification_T mail_unit)
	{
		MessageWin.ShowMailDeatialPanel = true;
		mail_detail_panel.gameObject.SetActive(true);
		mail_detail_panel.GetComponent<UITweener>().Play(true);
		turn_page_obj.SetActive(false);
		turn_mail_obj.SetActive(false);
		announce_panel.gameObject.SetActive(false);
		from_label.text= string.Format(U3dCmn.GetWarnErrTipFromMB((int)MB_TEXT.MAIL_FROM),U3dCmn.GetWarnErrTipFromMB((int)MB_TEXT.SYSTEM));
		title_label.text = DataConvert.BytesToStr(mail_unit.pszTitle5);
		date_label.text = DataConvert.TimeIntToStr(mail_unit.nTime3);
		content_label.text = DataConvert.BytesToStr(mail_unit.pszContent7);
		reply_obj.SetActive(false);
		delete_obj.SetActive(false);
		add_friend_obj.SetActive(false);
		award_obj.SetActive(false);
	}
	#endregion
	
	#region 关闭窗口
	/// <summary>
	/// Reset rewinds the tween so that the next reveal's Play(true) starts from the beginning, and
	/// the object is then hidden.
	/// </summary>
	private void ClosePanel()
	{
		MessageWin.ShowMailDeatialPanel = false;
		mail_detail_panel.GetComponent<UITweener>().Reset();
		mail_detail_panel.gameObject.SetActive(false);
		message_win.InitialData(false);
	}
	#endregion
	
	#region 删除邮件
	/// <summary>
	/// A mail id of 0 sends no delete request and leaves the panel open. Otherwise the request is
	/// sent and the panel closes at once, without waiting for a reply.
	/// </summary>
	private void DeleteMail()
	{
		if (now_unit.nMailID1 != 0)
		{
			MessageManager.ReqDeleteMail(now_unit.nMailID1);
			ClosePanel();
		}
	}
	#endregion
	
	#region 回复邮件
	private void ReplyMail()
	{
		// Mails other than type 4 open the normal compose window addressed to their sender. The
		// recipient field is then disabled so it cannot be changed.
		if (now_unit.nType3 != 4)
		{	
			GameObject obj = WriteMessageWin.OpenWindow();
			if (obj != null)
			{
				UIInput recv_input  = obj.GetComponent<WriteMessageWin>().recv_input;
				recv_input.text = DataConvert.BytesToStr(now_unit.szSender8);
				recv_input.enabled = false;			
			}
		}
		else //公告
		{
			// Type 4 mails get a reply only when GM-flagged: the special compose window is set to
			// GM mode with a locked "GM" title. Other type 4 mails do nothing, matching the hidden
			// reply button.
			if (now_unit.nFlag4 == (int)MAIL_FLAG.MAIL_GM) //GM回复
			{
				GameObject obj = WriteSpecialMessageWin.OpenWindow();
				if (obj != null)
				{
					obj.GetComponent<WriteSpecialMessageWin>().mail_type = WriteSpecialMessageWin.SpecialMailType.GM;
                    obj.GetComponent<WriteSpecialMessageWin>().title_input.text = "GM";
					obj.GetComponent<WriteSpecialMessageWin>().title_input.enabled = false;	
				}
			}
		}
	}
	#endregion
	
	/// <summary>
	/// Lays out attachment icons from entries such as "1*500*0,2*3*1001". Each entry is
	/// type*count*subtype with an optional fourth level field. Type 1 shows the diamond icon, 2 an
	/// item icon, 3 an equipment icon, 4 a resource icon chosen by subtype, and 5 a soldier icon
	/// from subtype and level.
	/// </summary>
	public void InitialAwardUI(string str)
	{
		award_obj.SetActive(true);
		// award_obj is activated even when the string is empty, so an empty list still shows the
		// attachment area, just with no icons.
		if (str == string.Empty)
		{
			return;
		}
		int x_offset = 70;
		int y_offset = -40;
		
		int start_x = 35 + 2;
		// The grid starts at x 37 and at a y taken from the negated value of
		// U3dCmn.GetLabelOffsetY(content_label) plus 10. This ties the icons' position to the
		// content label.
		int start_y = -(int)U3dCmn.GetLabelOffsetY(content_label) + 10;
		
		string[] awd = str.Split(new char[]{','});
		int now_num = 0;
		for (int i = 0, j = awd.Length; i < j; i++)
		{
			string[] award_content = awd[i].Split(new char[]{'*'});
			
			uint award_type = 0;
			uint award_num = 0;
			uint subtype = 0;
			uint legend_lv = 0;
			
			// Every field must be an unsigned decimal integer, because uint.Parse throws on
			// anything else. Entries with two fields or with five or more are skipped without
			// using a grid slot.
			if (award_content.Length == 3)
			{
				award_type = uint.Parse(award_content[0].ToString());
				award_num = uint.Parse(award_content[1].ToString());
				subtype = uint.Parse(award_content[2].ToString());
			}
			else if(award_content.Length == 4)
			{
				award_type = uint.Parse(award_content[0].ToString());
				award_num = uint.Parse(award_content[1].ToString());
				subtype = uint.Parse(award_content[2].ToString());
				legend_lv = uint.Parse(award_content[3].ToString());
			}
			else
			{
				continue;
			}

			if (award_type == 1)
			{
				// now_num counts only the icons placed so far, so skipped entries and unknown
				// types leave no gaps. For example, the seventh icon (now_num 6) is in column 1
				// and row 1, at x 37+70=107 and y start_y-40.
				int i_num = now_num%5;
				int j_num = now_num/5;
				
				int x = start_x + i_num * x_offset;
				int y = start_y + j_num * y_offset;
				GameObject award_item_temp = NGUITools.AddChild(award_obj,award_item);
				award_item_temp.transform.localPosition = new Vector3(x,y,0);
				award_item_temp.GetComponentInChildren<UISprite>().spriteName = U3dCmn.GetDiamondIconName();
				award_item_temp.GetComponentInChildren<UILabel>().text = "+" + U3dCmn.GetNumStr(award_num);
				now_num ++;
			}
			else if (award_type == 2)
			{	
				int i_num = now_num%5;
				int j_num = now_num/5;
				
				int x = start_x + i_num * x_offset;
				int y = start_y + j_num * y_offset;
				GameObject award_item_temp = NGUITools.AddChild(award_obj,award_item);
				award_item_temp.transform.localPosition = new Vector3(x,y,0);
				ItemInfo item = U3dCmn.GetItemInfo(subtype);
				award_item_temp.GetComponentInChildren<UISprite>().spriteName = item.IconName;
				award_item_temp.GetComponentInChildren<UILabel>().text = "+" + U3dCmn.GetNumStr(award_num);
				now_num ++;
			}
			else if (award_type == 3)
			{	
				int i_num = now_num%5;
				int j_num = now_num/5;
				
				int x = start_x + i_num * x_offset;
				int y = start_y + j_num * y_offset;
				GameObject award_item_temp = NGUITools.AddChild(award_obj,award_item);
				award_item_temp.transform.localPosition = new Vector3(x,y,0);
				EquipDescInfo item = U3dCmn.GetEquipDesc(subtype);
				award_item_temp.GetComponentInChildren<UISprite>().spriteName = item.IconName;
				award_item_temp.GetComponentInChildren<UILabel>().text = "+" + U3dCmn.GetNumStr(award_num);
				now_num ++;
			}
			else if (award_type == 5)
			{	
				int i_num = now_num%5;
				int j_num = now_num/5;
				
				int x = start_x + i_num * x_offset;
				int y = start_y + j_num * y_offset;
				GameObject award_item_temp = NGUITools.AddChild(award_obj,award_item);
				award_item_temp.transform.localPosition = new Vector3(x,y,0);

				award_item_temp.GetComponentInChildren<UISprite>().spriteName = U3dCmn.GetIconFromSoldierID((int)subtype, (int)legend_lv);
				award_item_temp.GetComponentInChildren<UILabel>().text = "+" + U3dCmn.GetNumStr(award_num);
				now_num ++;
			}
			else if (award_type == 4)
			{
				int i_num = now_num%5;
				int j_num = now_num/5;
				
				int x = start_x + i_num * x_offset;
				int y = start_y + j_num * y_offset;
				
				string icon_name = string.Empty;
				
				// For type 4 the resource kind comes from the subtype field, unlike
				// InitialLootUnitUI, where the type itself is the resource.
				if (subtype == (uint)CMNCMD.RESOURCE_TYPE.FOOD)
				{
					icon_name = U3dCmn.GetFoodIconName();
				}
				else if (subtype == (uint)CMNCMD.RESOURCE_TYPE.WOOD)
				{
					icon_name = U3dCmn.GetWoodIconName();
				}
				else if (subtype == (uint)CMNCMD.RESOURCE_TYPE.ORE)
				{
					icon_name = U3dCmn.GetOreIconName();
				}
				else if (subtype == (uint)CMNCMD.RESOURCE_TYPE.GOLD)
				{
					icon_name = U3dCmn.GetGoldIconName();
				}
				
				GameObject award_item_temp = NGUITools.AddChild(award_obj,award_item);
				award_item_temp.transform.localPosition = new Vector3(x,y,0);
				award_item_temp.GetComponentInChildren<UISprite>().spriteName = icon_name;
				award_item_temp.GetComponentInChildren<UILabel>().text = "+" + U3dCmn.GetNumStr(award_num);
				now_num ++;
			}
		}
	}
	
	#region 战报物品UI
	/// <summary>
	/// Builds loot icons with the same grid as InitialAwardUI but with different type codes. Here 5
	/// shows diamonds, 6 items by subtype, 8 equipment by subtype, a RESOURCE_TYPE value shows that
	/// resource's icon, and 11 shows the dragon medal icon.
	/// </summary>
	public void InitialLootUnitUI(string str)
	{
		award_obj.SetActive(true);
		if (str == string.Empty)
		{
			return;
		}
		int x_offset = 70;
		int y_offset = -40;
		
		int start_x = 35 + 2;
		int start_y = -(int)U3dCmn.GetLabelOffsetY(content_label) + 10;
		
		string[] awd = str.Split(new char[]{','});
		int now_num = 0;
		for (int i = 0, j = awd.Length; i < j; i++)
		{
			string[] award_content = awd[i].Split(new char[]{'*'});
			
			// Only entries with exactly three fields are read; the optional level field of award
			// entries is not accepted here.
			if (award_content.Length != 3)
			{
				continue;
			}
			
			uint award_type = 0;
			uint award_num = 0;
			uint subtype = 0;
			
			award_type = uint.Parse(award_content[0].ToString());
			award_num = uint.Parse(award_content[1].ToString());
			subtype = uint.Parse(award_content[2].ToString());
			
			if (award_type == 5)
			{
				int i_num = now_num%5;
				int j_num = now_num/5;
				
				int x = start_x + i_num * x_offset;
				int y = start_y + j_num * y_offset;
				GameObject award_item_temp = NGUITools.AddChild(award_obj,award_item);
				award_item_temp.transform.localPosition = new Vector3(x,y,0);
				award_item_temp.GetComponentInChildren<UISprite>().spriteName = U3dCmn.GetDiamondIconName();
				award_item_temp.GetComponentInChildren<UILabel>().text = "+" + U3dCmn.GetNumStr(award_num);
				now_num ++;
			}
			else if (award_type == 6)
			{	
				int i_num = now_num%5;
				int j_num = now_num/5;
				
				int x = start_x + i_num * x_offset;
				int y = start_y + j_num * y_offset;
				GameObject award_item_temp = NGUITools.AddChild(award_obj,award_item);
				award_item_temp.transform.localPosition = new Vector3(x,y,0);
				ItemInfo item = U3dCmn.GetItemInfo(subtype);
				award_item_temp.GetComponentInChildren<UISprite>().spriteName = item.IconName;
				award_item_temp.GetComponentInChildren<UILabel>().text = "+" + U3dCmn.GetNumStr(award_num);
				now_num ++;
			}
			else if (award_type == 8)
			{	
				int i_num = now_num%5;
				int j_num = now_num/5;
				
				int x = start_x + i_num * x_offset;
				int y = start_y + j_num * y_offset;
				GameObject award_item_temp = NGUITools.AddChild(award_obj,award_item);
				award_item_temp.transform.localPosition = new Vector3(x,y,0);
				EquipDescInfo item = U3dCmn.GetEquipDesc(subtype);
				award_item_temp.GetComponentInChildren<UISprite>().spriteName = item.IconName;
				award_item_temp.GetComponentInChildren<UILabel>().text = "+" + U3dCmn.GetNumStr(award_num);
				now_num ++;
			}
			else if (award_type == (uint)RESOURCE_TYPE.FOOD || award_type == (uint)RESOURCE_TYPE.WOOD
			|| award_type == (uint)RESOURCE_TYPE.ORE || award_type == (uint)RESOURCE_TYPE.GOLD)
			{	
				int i_num = now_num%5;
				int j_num = now_num/5;
				
				int x = start_x + i_num * x_offset;
				int y = start_y + j_num * y_offset;
				
				string icon_name = string.Empty;
				
				if (award_type == (uint)CMNCMD.RESOURCE_TYPE.FOOD)
				{
					icon_name = U3dCmn.GetFoodIconName();
				}
				else if (award_type == (uint)CMNCMD.RESOURCE_TYPE.WOOD)
				{
					icon_name = U3dCmn.GetWoodIconName();
				}
				else if (award_type == (uint)CMNCMD.RESOURCE_TYPE.ORE)
				{
					icon_name = U3dCmn.GetOreIconName();
				}
				else if (award_type == (uint)CMNCMD.RESOURCE_TYPE.GOLD)
				{
					icon_name = U3dCmn.GetGoldIconName();
				}
				
				GameObject award_item_temp = NGUITools.AddChild(award_obj,award_item);
				award_item_temp.transform.localPosition = new Vector3(x,y,0);
				award_item_temp.GetComponentInChildren<UISprite>().spriteName = icon_name;
				award_item_temp.GetComponentInChildren<UILabel>().text = "+" + U3dCmn.GetNumStr(award_num);
				now_num ++;
			}
			else if (award_type == 11)
			{	
				int i_num = now_num%5;
				int j_num = now_num/5;
				
				int x = start_x + i_num * x_offset;
				int y = start_y + j_num * y_offset;
				
				GameObject award_item_temp = NGUITools.AddChild(award_obj,award_item);
				award_item_temp.transform.localPosition = new Vector3(x,y,0);
				award_item_temp.GetComponentInChildren<UISprite>().spriteName = U3dCmn.GetDragonMedalIcon();
				award_item_temp.GetComponentInChildren<UILabel>().text = "+" + U3dCmn.GetNumStr(award_num);
				now_num ++;
			}
		}
	}
	#endregion	
	
	#region 加好友
	/// <summary>
	/// The sender's account id is stored in the static SNSWin.account_id before the window is
	/// opened.
	/// </summary>
	private void AddFriend()
	{
		SNSWin.account_id = now_unit.nSenderID2;
		SNSWin.OpenWindow();
	}
	#endregion
}
