/*
 * Keeps the mail and notice lists the client shows, fills them from server replies, and sends the
 * requests that get, delete and add mail. Each Req method builds a request struct and hands it to
 * TcpMsger. MsgDispatcher later calls the matching Rst method with the reply body. That method
 * checks the result code, replaces or edits a list, and tells Message/MessageWin to run
 * InitialData so the window reads the lists again. A failed reply returns early and leaves the
 * lists as they were. The two mail-sending replies share one handler, told apart only by the
 * window name passed in.
 */
using System.Collections.Generic;
using System.Text;
using CMNCMD;
using GAMECMD;
using UnityEngine;

/// <summary>
/// The player's mails and web notices: the lists from the get-mail and get-notification replies,
/// which MessageWin shows, the deletion of one mail and the sending of a mail.
/// </summary>
public class MessageManager : MonoBehaviour
{
	/// <summary>
	/// Uses a MessageManager already in the scene, else creates a GameObject carrying one.
	/// DontDestroyOnLoad keeps that object, and so the lists, across scene loads.
	/// </summary>
	public static MessageManager instance 
	{ 
		get {
			if (mInst == null)
			{
				mInst = FindObjectOfType(typeof(MessageManager)) as MessageManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("MessageManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<MessageManager>();
				}
			}
			return mInst;
		}
	}
	private static MessageManager mInst = null;

	// MailUnit.nType3 is 1, 2 or 4 (a bit each), so 7 asks for every kind
	const byte ALL_MAIL_TYPE = 7;
	/// <summary>
	/// The upper end of the range that ReqMailList asks for. The lower end is always 0, so the
	/// request never asks past this bound.
	/// </summary>
	const uint MAIL_PAGE_NUM = 50;

	public List<MailUnit> mail_list = new List<MailUnit>();
	public List<Web_Notification_T> notice_list = new List<Web_Notification_T>();

	#region 请求邮件列表
	public void ReqMailList()
	{
		CTS_GAMECMD_GET_MAIL_T req = new CTS_GAMECMD_GET_MAIL_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_MAIL;
		req.nFromNum3 = 0;
		req.nToNum4 = MAIL_PAGE_NUM;
		req.nMailType5 = ALL_MAIL_TYPE;
		TcpMsger.SendLogicData<CTS_GAMECMD_GET_MAIL_T>(req);
	}

	public void ReqMailListRst(byte[] buff)
	{
		STC_GAMECMD_GET_MAIL_T rst = DataConvert.ByteToStruct<STC_GAMECMD_GET_MAIL_T>(buff);
		if (rst.nRst1 != (int)STC_GAMECMD_GET_MAIL_T.enum_rst.RST_OK)
			return;
		byte[] data = U3dCmn.GetBodyAfter<STC_GAMECMD_GET_MAIL_T>(buff);
		// The body after the reply's header holds nNum5 MailUnit structs back to back. The list is
		// replaced whole, not merged, so mails missing from this reply disappear.
		mail_list = new List<MailUnit>(DataConvert.ByteToStructArray<MailUnit>(data, rst.nNum5));
		U3dCmn.SendMessage("Message/MessageWin", "InitialData", false);
	}
	#endregion

	#region 删除邮件
	/// <summary>
	/// Static so a window can call it without the instance. The reply still goes to the instance's
	/// ReqDeleteMailRst through MsgDispatcher.
	/// </summary>
	public static void ReqDeleteMail(uint mail_id)
	{
		CTS_GAMECMD_DELETE_MAIL_T req = new CTS_GAMECMD_DELETE_MAIL_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_DELETE_MAIL;
		req.nMailID3 = mail_id;
		TcpMsger.SendLogicData<CTS_GAMECMD_DELETE_MAIL_T>(req);
	}

	public void ReqDeleteMailRst(byte[] buff)
	{
		STC_GAMECMD_DELETE_MAIL_T rst = DataConvert.ByteToStruct<STC_GAMECMD_DELETE_MAIL_T>(buff);
		if (rst.nRst1 != (int)STC_GAMECMD_DELETE_MAIL_T.enum_rst.RST_OK)
			return;
		// Removes by the id the reply names, taking out every entry with that id. If none match,
		// the list is unchanged but the window is still told to refresh.
		mail_list.RemoveAll(unit => unit.nMailID1 == rst.nMailID2);
		U3dCmn.SendMessage("Message/MessageWin", "InitialData", false);
	}
	#endregion

	#region 网页公告
	// the notices after the last one the character has read
	public void ReqNotification()
	{
		CTS_GAMECMD_GET_NOTIFICATION_T req = new CTS_GAMECMD_GET_NOTIFICATION_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_NOTIFICATION;
		// The id comes from the attributes PlayerInfoManager holds in player_mode, which
		// ReqCharAtbRst fills, so this is best sent after that reply has arrived.
		req.nNotificationID3 = PlayerInfoManager.instance.player_mode.playerAttribute.nNotificationID;
		TcpMsger.SendLogicData<CTS_GAMECMD_GET_NOTIFICATION_T>(req);
	}

	public void ReqNotificationRst(byte[] buff)
	{
		STC_GAMECMD_GET_NOTIFICATION_T rst = DataConvert.ByteToStruct<STC_GAMECMD_GET_NOTIFICATION_T>(buff);
		if (rst.nRst1 != (int)STC_GAMECMD_GET_NOTIFICATION_T.enum_rst.RST_OK)
			return;
		byte[] data = U3dCmn.GetBodyAfter<STC_GAMECMD_GET_NOTIFICATION_T>(buff);
		// Same layout as the mail reply: nNum2 notices follow the header, and the old list is
		// dropped.
		notice_list = new List<Web_Notification_T>(DataConvert.ByteToStructArray<Web_Notification_T>(data, rst.nNum2));
		U3dCmn.SendMessage("Message/MessageWin", "InitialData", false);
	}
	#endregion

	#region 发送邮件
	public static void ReqSendMail(string receiver, string title, string text)
	{
		CTS_GAMECMD_ADD_MAIL_BY_NAME_T req = new CTS_GAMECMD_ADD_MAIL_BY_NAME_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_ADD_MAIL_BY_NAME;
		// The receiver goes without a length field, while title and text carry their byte counts.
		// These are UTF-8 byte counts, not characters: a three-character Chinese title gives
		// nTitleLen5 = 9.
		req.szToCharName4 = Encoding.UTF8.GetBytes(receiver);
		req.szTitle6 = Encoding.UTF8.GetBytes(title);
		req.nTitleLen5 = req.szTitle6.Length;
		req.szText8 = Encoding.UTF8.GetBytes(text);
		req.nTextLen7 = req.szText8.Length;
		TcpMsger.SendLogicData<CTS_GAMECMD_ADD_MAIL_BY_NAME_T>(req);
	}

	public static void ReqSendGMMail(string text)
	{
		CTS_GAMECMD_ADD_GM_MAIL_T req = new CTS_GAMECMD_ADD_GM_MAIL_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_ADD_GM_MAIL;
		req.szText4 = Encoding.UTF8.GetBytes(text);
		// As in ReqSendMail, the length is the UTF-8 byte count of the text.
		req.nTextLen3 = req.szText4.Length;
		TcpMsger.SendLogicData<CTS_GAMECMD_ADD_GM_MAIL_T>(req);
	}

	// Both replies start with the result: a sent mail closes its window, a refusal is shown
	public void ReqSendMailRst(string win, byte[] buff)
	{
		// Only nRst1 is read, through the STC_GAMECMD_ADD_MAIL_T layout, for both the by-name and
		// the GM mail reply.
		int rst = DataConvert.ByteToStruct<STC_GAMECMD_ADD_MAIL_T>(buff).nRst1;
		if (rst == (int)STC_GAMECMD_ADD_MAIL_T.enum_rst.RST_OK)
			U3dCmn.SendMessage(win, "DismissPanel");
		else
			U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB((int)SendMailRefusal(rst)));
	}

	/// <summary>
	/// Maps a refusal code to the message-box text whose warning is shown. Any code not listed,
	/// RST_OK included, falls through to UNKNOWN_ERR.
	/// </summary>
	static MB_TEXT SendMailRefusal(int rst)
	{
		switch ((STC_GAMECMD_ADD_MAIL_T.enum_rst)rst)
		{
		case STC_GAMECMD_ADD_MAIL_T.enum_rst.RST_RECEIVER_NOT_EXIST: return MB_TEXT.TARGET_NOT_EXIST;
		case STC_GAMECMD_ADD_MAIL_T.enum_rst.RST_SENDER_SEND_MAX: return MB_TEXT.SEND_TOO_MUCH;
		case STC_GAMECMD_ADD_MAIL_T.enum_rst.RST_RECEIVER_MAIL_FULL: return MB_TEXT.OTHER_MAIL_IS_FULL;
		case STC_GAMECMD_ADD_MAIL_T.enum_rst.RST_TEXT_TOO_LONG: return MB_TEXT.CONTENT_TOO_LONG;
		case STC_GAMECMD_ADD_MAIL_T.enum_rst.RST_CANNOT_SEND_SELF: return MB_TEXT.NOT_SEND_MAIL_SELF;
		}
		return MB_TEXT.UNKNOWN_ERR;
	}
	#endregion
}
