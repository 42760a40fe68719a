using System.Collections.Generic;
using GAMECMD;
using UnityEngine;

/// <summary>
/// The player's mails: the list from the get-mail reply, which MessageWin shows, and the
/// deletion of one mail.
/// </summary>
public class MessageManager : MonoBehaviour
{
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
	const uint MAIL_PAGE_NUM = 50;

	public List<MailUnit> mail_list = new List<MailUnit>();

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
		mail_list = new List<MailUnit>(DataConvert.ByteToStructArray<MailUnit>(data, rst.nNum5));
		U3dCmn.SendMessage("Message/MessageWin", "InitialData", false);
	}
	#endregion

	#region 删除邮件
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
		mail_list.RemoveAll(unit => unit.nMailID1 == rst.nMailID2);
		U3dCmn.SendMessage("Message/MessageWin", "InitialData", false);
	}
	#endregion
}
