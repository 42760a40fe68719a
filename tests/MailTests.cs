/*
 * Start queues the mail-list and delete replies after any reply lines a test adds. OpenWin presses
 * the city's mail button and waits for one grid row per notice and per mail. Read clicks a row and
 * returns the shared detail panel, and Buttons and Icons reduce that panel to short strings for
 * the asserts. The tests check the requests that clicks send and what their replies do to
 * MessageManager's list and the open windows.
 */
using System.Collections.Generic;
using System.Text;
using GAMECMD;
using UnityEngine;
using Xunit;

// Mail: the list from the city's mail button with the web notices, reading each kind of mail,
// delete, reply, sending and add friend, run as the start runs them against the server stand-in.
public class MailTests
{
	const string WIN = "Message/MessageWin";

	/// <summary>
	/// Builds one mail record. Each length field is set from its byte array, so the counted arrays
	/// are written at exactly that length. The sender ID is 7000 plus the mail ID, which is why
	/// adding mail 1's sender as a friend opens SNSWin for 7001. Every mail carries the same time,
	/// which the date label is checked against.
	/// </summary>
	static MailUnit Mail(uint id, byte type, byte flag, string sender, string guild, string title, string ext = "")
	{
		MailUnit m = new MailUnit();
		m.nMailID1 = id; m.nSenderID2 = 7000 + id; m.nType3 = type; m.nFlag4 = flag; m.nTime6 = 1700000000;
		m.szSender8 = Encoding.UTF8.GetBytes(sender);
		m.szGuildName10 = Encoding.UTF8.GetBytes(guild);
		m.szTitle12 = Encoding.UTF8.GetBytes(title); m.nTitleLen11 = m.szTitle12.Length;
		m.szText14 = Encoding.UTF8.GetBytes("Text of " + title); m.nTextLen13 = m.szText14.Length;
		m.szExtData16 = Encoding.UTF8.GetBytes(ext); m.nExtDataLen15 = m.szExtData16.Length;
		return m;
	}

	// personal, system, reward, GM and battle-loot mails, in that order
	static readonly MailUnit[] MAILS = {
		Mail(1, 1, 1, "Bob", "KG", "Hello"),
		Mail(2, 4, 1, "", "", "Maintenance"),
		Mail(3, 4, 3, "", "", "Gift", "1*50*0,2*3*101,3*1*2001,4*1000*1,5*20*1*2,9*9"),
		Mail(4, 4, 4, "", "", "GM answer"),
		Mail(5, 2, 5, "Eve", "", "Raid", "6*2*102,8*1*1001,11*5*0,3*700*0"),
	};

	/// <summary>
	/// Builds a web notice the same way. Its time is the date the notice detail must show.
	/// </summary>
	static Web_Notification_T Notice(uint id, string title, string content)
	{
		Web_Notification_T n = new Web_Notification_T();
		n.nNotificationID1 = id; n.nTime3 = 1700003600;
		n.pszTitle5 = Encoding.UTF8.GetBytes(title); n.nTitleLen4 = n.pszTitle5.Length;
		n.pszContent7 = Encoding.UTF8.GetBytes(content); n.nContentLen6 = n.pszContent7.Length;
		return n;
	}

	/// <summary>
	/// notices only sets how many extra rows OpenWin waits for. The notice replies themselves must
	/// come in through more.
	/// </summary>
	static MessageWin Open(int notices = 0, params string[] more)
	{
		Start(more);
		return OpenWin(notices);
	}

	/// <summary>
	/// The header's count of 5 tells the parser how many MailUnit records follow it in the same
	/// reply. The delete reply names mail 1, the mail in row 0, so deleting that row is answered as
	/// done.
	/// </summary>
	static void Start(params string[] more)
	{
		STC_GAMECMD_GET_MAIL_T head = new STC_GAMECMD_GET_MAIL_T();
		head.nNum5 = MAILS.Length;
		STC_GAMECMD_DELETE_MAIL_T del = new STC_GAMECMD_DELETE_MAIL_T();
		del.nMailID2 = 1;
		List<string> lines = new List<string>(more);
		lines.Add(TestGame.Reply(GAME_MSG.GAMECMD_GET_MAIL, GAME_MSG.GAMECMD_GET_MAIL, head, DataConvert.StructArrayToByte(MAILS)));
		lines.Add(TestGame.Reply(GAME_MSG.GAMECMD_DELETE_MAIL, GAME_MSG.GAMECMD_DELETE_MAIL, del));
		TestGame.Start(lines.ToArray());
	}

	// The city's mail button opens MessageWin, whose list comes from the notice and mail replies
	static MessageWin OpenWin(int notices)
	{
		TestGame.Run("call BuildingManager.instance OpenMessageWin");
		MessageWin win = Engine.FindPath(WIN).GetComponent<MessageWin>();
		// The rows are built from replies over later frames, so this waits for the full count. A
		// list that never fills fails here rather than in a later lookup.
		Assert.True(TestGame.RunUntil(() => win.mail_grid.transform.childCount == notices + MAILS.Length));
		return win;
	}

	static MailDetailPanel Read(int row)
	{
		// Rows are named MailItem plus their index in MAILS, so row 0 is mail 1 and row 3 is the
		// GM answer. Every row's detail appears in the window's one mail_detail_panel, which is
		// returned.
		TestGame.Run("click " + WIN + "/mail_grid/MailItem" + row);
		return Engine.FindPath(WIN).GetComponent<MessageWin>().mail_detail_panel;
	}

	static string Buttons(MailDetailPanel panel)
	{
		// Encodes button visibility as three letters in the order reply, delete, add friend, with
		// a dash for a hidden button. For example, "RD-" means reply and delete are shown and add
		// friend is hidden.
		return (panel.reply_obj.activeSelf ? "R" : "-") + (panel.delete_obj.activeSelf ? "D" : "-") + (panel.add_friend_obj.activeSelf ? "F" : "-");
	}

	static string Icons(MailDetailPanel panel)
	{
		string text = "";
		for (int i = 0; i < panel.award_obj.transform.childCount; i++)
		{
			GameObject icon = panel.award_obj.transform.GetChild(i).gameObject;
			// Each attachment cell gives its sprite name followed by its label, such as
			// icon_diamond then +50. Cells are joined by spaces, and the trailing space is
			// trimmed.
			text += icon.GetComponentInChildren<UISprite>().spriteName + icon.GetComponentInChildren<UILabel>().text + " ";
		}
		return text.Trim();
	}

	[Fact]
	public void ReadingEachKindOfMailShowsItsSenderTextButtonsAndAttachments()
	{
		MessageWin win = Open();
		Assert.Contains("Raid", TestGame.Run("show " + WIN + "/mail_grid/MailItem4"));

		MailDetailPanel panel = Read(0);
		Assert.True(MessageWin.ShowMailDeatialPanel);
		Assert.False(win.mail_grid.gameObject.activeSelf);
		// A personal mail with a guild shows the guild in parentheses after the sender. Mail 5
		// below has no guild and shows the bare name.
		Assert.Equal("From: Bob(KG)", panel.from_label.text);
		Assert.Equal("Hello", panel.title_label.text);
		Assert.Equal(DataConvert.TimeIntToStr(1700000000), panel.date_label.text);
		Assert.Equal("Text of Hello", panel.content_label.text);
		Assert.Equal("RDF", Buttons(panel));

		panel = Read(1);
		Assert.Equal("From: System", panel.from_label.text);
		Assert.Equal("-DF", Buttons(panel));

		panel = Read(2);
		Assert.Equal("---", Buttons(panel));
		Assert.True(panel.award_obj.activeSelf);
		// The mail's six comma-separated ext-data entries yield five icons here, and 1000 is shown
		// as 1,000.
		Assert.Equal("icon_diamond+50 item_speedup5+3 equip_sword1+1 icon_food+1,000 soldier1_2+20", Icons(panel));

		panel = Read(3);
		Assert.Equal("RD-", Buttons(panel));
		Assert.False(panel.award_obj.activeSelf);

		panel = Read(4);
		Assert.Equal("From: Eve", panel.from_label.text);
		Assert.Equal("RD-", Buttons(panel));
		Assert.Equal("item_food_pack+2 helmet1+1 icon_dragon_medal+5 icon_ore+700", Icons(panel));
	}

	[Fact]
	public void WebNoticesAreAskedAfterTheLastReadOneAndListedBeforeTheMails()
	{
		STC_GAMECMD_GET_CHAR_ATB_T atb = new STC_GAMECMD_GET_CHAR_ATB_T();
		// The notice request must start after the last notice already read, which is 9 here. Guide
		// step 1 keeps the newbie guide window from opening, as QuestTests shows.
		atb.nNotificationID22 = 9;
		atb.nGuideStep23 = 1;
		STC_GAMECMD_GET_NOTIFICATION_T head = new STC_GAMECMD_GET_NOTIFICATION_T();
		head.nNum2 = 2;
		Start(TestGame.Reply(GAME_MSG.GAMECMD_GET_CHAR_ATB, GAME_MSG.GAMECMD_GET_CHAR_ATB, atb),
			TestGame.Reply(GAME_MSG.GAMECMD_GET_NOTIFICATION, GAME_MSG.GAMECMD_GET_NOTIFICATION, head,
				DataConvert.StructArrayToByte(new[] { Notice(10, "Maintenance", "Tonight"), Notice(11, "New season", "Starts today") })));
		// Waiting for the guide step makes sure the attribute reply was handled before the window
		// asks for notices.
		Assert.True(TestGame.RunUntil(() => CommonData.player_online_info.NewbieGuideStep == 1));
		MessageWin win = OpenWin(2);
		Assert.Equal(9u, TestGame.Sent<CTS_GAMECMD_GET_NOTIFICATION_T>(GAME_MSG.GAMECMD_GET_NOTIFICATION).nNotificationID3);
		// The notices take children 0 and 1, and the mails follow from child 2.
		Assert.Equal("NoticeItem1", win.mail_grid.transform.GetChild(1).name);
		Assert.Equal("MailItem0", win.mail_grid.transform.GetChild(2).name);

		TestGame.Run("click " + WIN + "/mail_grid/NoticeItem1");
		MailDetailPanel panel = win.mail_detail_panel;
		Assert.False(win.mail_grid.gameObject.activeSelf);
		Assert.Equal("From: System", panel.from_label.text);
		Assert.Equal("New season", panel.title_label.text);
		Assert.Equal(DataConvert.TimeIntToStr(1700003600), panel.date_label.text);
		Assert.Equal("Starts today", panel.content_label.text);
		// A notice offers no reply, delete or add friend, and carries no attachments.
		Assert.Equal("---", Buttons(panel));
		Assert.False(panel.award_obj.activeSelf);
	}

	[Fact]
	public void DeleteSendsTheRequestClosesThePanelAndDropsTheMail()
	{
		MessageWin win = Open();
		TestGame.Run("click " + WIN + "/mail_detail_panel DeleteMail");
		// With no mail read, the delete click sends nothing.
		Assert.Empty(TestGame.Requests(GAME_MSG.GAMECMD_DELETE_MAIL));

		MailDetailPanel panel = Read(0);
		TestGame.Run("click " + WIN + "/mail_detail_panel DeleteMail");
		// After row 0 is read, the request names mail 1 exactly once. The panel closes at once,
		// and the list and grid shrink to four after the delete reply.
		Assert.Equal(1u, TestGame.Sent<CTS_GAMECMD_DELETE_MAIL_T>(GAME_MSG.GAMECMD_DELETE_MAIL).nMailID3);
		Assert.Single(TestGame.Requests(GAME_MSG.GAMECMD_DELETE_MAIL));
		Assert.False(MessageWin.ShowMailDeatialPanel);
		Assert.False(panel.mail_detail_panel.activeSelf);
		Assert.True(TestGame.RunUntil(() => MessageManager.instance.mail_list.Count == MAILS.Length - 1));
		Assert.True(TestGame.RunUntil(() => win.mail_grid.gameObject.activeSelf && win.mail_grid.transform.childCount == MAILS.Length - 1));
	}

	[Fact]
	public void MailThatCannotBeDeletedStaysInTheList()
	{
		Open();
		STC_GAMECMD_DELETE_MAIL_T del = new STC_GAMECMD_DELETE_MAIL_T();
		del.nRst1 = (int)STC_GAMECMD_DELETE_MAIL_T.enum_rst.MAIL_CANNOT_DEL; del.nMailID2 = 1;
		// The delete result is fed straight to MessageManager. A MAIL_CANNOT_DEL result leaves all
		// five mails in the list.
		MessageManager.instance.ReqDeleteMailRst(TestGame.Bytes(del));
		Assert.Equal(MAILS.Length, MessageManager.instance.mail_list.Count);
	}

	[Fact]
	public void AReplyGoesByTheSendersNameAndClosesItsWindowOnceSent()
	{
		STC_GAMECMD_ADD_MAIL_T ok = new STC_GAMECMD_ADD_MAIL_T();
		// The queued send reply has the default zero result, after which the write window closes.
		Open(0, TestGame.Reply(GAME_MSG.GAMECMD_ADD_MAIL_BY_NAME, GAME_MSG.GAMECMD_ADD_MAIL_BY_NAME, ok));
		Read(0);
		TestGame.Run("click " + WIN + "/mail_detail_panel ReplyMail");
		TestGame.Run("type Message/WriteMessageWin/title_input Re: Hello");
		TestGame.Run("click Message/WriteMessageWin SendMail");
		// A mail with a title but no text is refused with a warning, and no request is sent.
		Assert.Contains("Write the mail's text first.", TestGame.Run("show WarnWin"));
		Assert.Empty(TestGame.Requests(GAME_MSG.GAMECMD_ADD_MAIL_BY_NAME));

		TestGame.Run("type Message/WriteMessageWin/text_input See you soon");
		TestGame.Run("click Message/WriteMessageWin SendMail");
		CTS_GAMECMD_ADD_MAIL_BY_NAME_T sent = TestGame.Sent<CTS_GAMECMD_ADD_MAIL_BY_NAME_T>(GAME_MSG.GAMECMD_ADD_MAIL_BY_NAME);
		// The receiver name is read with BytesToStr, which stops at the first zero. Title and text
		// are compared as whole byte arrays, so they hold exactly the typed bytes.
		Assert.Equal("Bob", DataConvert.BytesToStr(sent.szToCharName4));
		Assert.Equal("Re: Hello", Encoding.UTF8.GetString(sent.szTitle6));
		Assert.Equal("See you soon", Encoding.UTF8.GetString(sent.szText8));
		Assert.True(TestGame.RunUntil(() => Engine.FindPath("Message/WriteMessageWin") == null));
	}

	[Fact]
	public void AnEmptyReceiverSendsNothingAndARefusalKeepsTheWindow()
	{
		Open();
		// The form is opened directly, so the receiver field is empty and only the text gets
		// typed.
		WriteMessageWin.OpenWindow();
		TestGame.Run("type Message/WriteMessageWin/text_input Hi");
		TestGame.Run("click Message/WriteMessageWin SendMail");
		Assert.Contains("Enter the receiver's name.", TestGame.Run("show WarnWin"));
		Assert.Empty(TestGame.Requests(GAME_MSG.GAMECMD_ADD_MAIL_BY_NAME));

		STC_GAMECMD_ADD_MAIL_T rst = new STC_GAMECMD_ADD_MAIL_T();
		rst.nRst1 = (int)STC_GAMECMD_ADD_MAIL_T.enum_rst.RST_RECEIVER_MAIL_FULL;
		// The send result goes straight to ReqSendMailRst with the window's path. After one frame,
		// the refusal has left the window open and shown the full-mailbox warning.
		MessageManager.instance.ReqSendMailRst("Message/WriteMessageWin", TestGame.Bytes(rst));
		TestGame.Run("frames 1");
		Assert.NotNull(Engine.FindPath("Message/WriteMessageWin"));
		Assert.Contains("The receiver's mailbox is full.", TestGame.Run("show WarnWin"));
	}

	[Fact]
	public void ReplyFillsTheSenderAndAddFriendOpensSNSWinForHim()
	{
		STC_GAMECMD_ADD_GM_MAIL_T ok = new STC_GAMECMD_ADD_GM_MAIL_T();
		Open(0, TestGame.Reply(GAME_MSG.GAMECMD_ADD_GM_MAIL, GAME_MSG.GAMECMD_ADD_GM_MAIL, ok));
		Read(0);
		TestGame.Run("click " + WIN + "/mail_detail_panel ReplyMail");
		UIInput recv = Engine.FindPath("Message/WriteMessageWin").GetComponent<WriteMessageWin>().recv_input;
		// Replying to a personal mail fills the receiver with its sender and disables the field.
		Assert.Equal("Bob", recv.text);
		Assert.False(recv.enabled);

		TestGame.Run("click " + WIN + "/mail_detail_panel AddFriend");
		Assert.NotNull(Engine.FindPath("SNS/SNSWin"));
		// 7001 is the sender ID that Mail built for mail 1: 7000 plus its ID.
		Assert.Equal(7001ul, SNSWin.account_id);

		Read(3);
		TestGame.Run("click " + WIN + "/mail_detail_panel ReplyMail");
		WriteSpecialMessageWin gm = Engine.FindPath("Message/WriteSpecialMessageWin").GetComponent<WriteSpecialMessageWin>();
		// Replying to the GM answer opens the special form instead, in GM mode with a locked
		// title.
		Assert.Equal(WriteSpecialMessageWin.SpecialMailType.GM, gm.mail_type);
		Assert.Equal("GM", gm.title_input.text);
		Assert.False(gm.title_input.enabled);

		// the GM form sends only its text
		TestGame.Run("type Message/WriteSpecialMessageWin/text_input My troops vanished");
		TestGame.Run("click Message/WriteSpecialMessageWin SendMail");
		Assert.Equal("My troops vanished", Encoding.UTF8.GetString(TestGame.Sent<CTS_GAMECMD_ADD_GM_MAIL_T>(GAME_MSG.GAMECMD_ADD_GM_MAIL).szText4));
		Assert.True(TestGame.RunUntil(() => Engine.FindPath("Message/WriteSpecialMessageWin") == null));
	}
}
