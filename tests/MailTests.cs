using System.Text;
using GAMECMD;
using UnityEngine;
using Xunit;

// Mail (issue 10): the list from the city's mail button, reading each kind of mail, a web notice,
// delete, reply and add friend, run as the start runs them against the server stand-in.
public class MailTests
{
	const string WIN = "Message/MessageWin";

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

	// The city's mail button opens MessageWin, whose list comes from the get-mail reply
	static MessageWin Open()
	{
		STC_GAMECMD_GET_MAIL_T head = new STC_GAMECMD_GET_MAIL_T();
		head.nNum5 = MAILS.Length;
		STC_GAMECMD_DELETE_MAIL_T del = new STC_GAMECMD_DELETE_MAIL_T();
		del.nMailID2 = 1;
		TestGame.Start(
			TestGame.Reply(GAME_MSG.GAMECMD_GET_MAIL, GAME_MSG.GAMECMD_GET_MAIL, head, DataConvert.StructArrayToByte(MAILS)),
			TestGame.Reply(GAME_MSG.GAMECMD_DELETE_MAIL, GAME_MSG.GAMECMD_DELETE_MAIL, del));
		TestGame.Run("call BuildingManager.instance OpenMessageWin");
		MessageWin win = Engine.FindPath(WIN).GetComponent<MessageWin>();
		Assert.True(TestGame.RunUntil(() => win.mail_grid.transform.childCount == MAILS.Length));
		return win;
	}

	static MailDetailPanel Read(int row)
	{
		TestGame.Run("click " + WIN + "/mail_grid/MailItem" + row);
		return Engine.FindPath(WIN).GetComponent<MessageWin>().mail_detail_panel;
	}

	static string Buttons(MailDetailPanel panel)
	{
		return (panel.reply_obj.activeSelf ? "R" : "-") + (panel.delete_obj.activeSelf ? "D" : "-") + (panel.add_friend_obj.activeSelf ? "F" : "-");
	}

	static string Icons(MailDetailPanel panel)
	{
		string text = "";
		for (int i = 0; i < panel.award_obj.transform.childCount; i++)
		{
			GameObject icon = panel.award_obj.transform.GetChild(i).gameObject;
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
	public void WebNoticeShowsTitleDateAndContentWithoutButtons()
	{
		Open();
		MailDetailPanel panel = Read(0);
		Web_Notification_T notice = new Web_Notification_T();
		notice.nTime3 = 1700003600;
		notice.pszTitle5 = Encoding.UTF8.GetBytes("New season");
		notice.pszContent7 = Encoding.UTF8.GetBytes("Starts today");
		panel.RevealAnnouncePanel(notice);
		Assert.Equal("From: System", panel.from_label.text);
		Assert.Equal("New season", panel.title_label.text);
		Assert.Equal(DataConvert.TimeIntToStr(1700003600), panel.date_label.text);
		Assert.Equal("Starts today", panel.content_label.text);
		Assert.Equal("---", Buttons(panel));
		Assert.False(panel.award_obj.activeSelf);
	}

	[Fact]
	public void DeleteSendsTheRequestClosesThePanelAndDropsTheMail()
	{
		MessageWin win = Open();
		TestGame.Run("click " + WIN + "/mail_detail_panel DeleteMail");
		Assert.Empty(TestGame.Requests(GAME_MSG.GAMECMD_DELETE_MAIL));

		MailDetailPanel panel = Read(0);
		TestGame.Run("click " + WIN + "/mail_detail_panel DeleteMail");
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
		MessageManager.instance.ReqDeleteMailRst(TestGame.Bytes(del));
		Assert.Equal(MAILS.Length, MessageManager.instance.mail_list.Count);
	}

	[Fact]
	public void ReplyFillsTheSenderAndAddFriendOpensSNSWinForHim()
	{
		Open();
		Read(0);
		TestGame.Run("click " + WIN + "/mail_detail_panel ReplyMail");
		UIInput recv = Engine.FindPath("Message/WriteMessageWin").GetComponent<WriteMessageWin>().recv_input;
		Assert.Equal("Bob", recv.text);
		Assert.False(recv.enabled);

		TestGame.Run("click " + WIN + "/mail_detail_panel AddFriend");
		Assert.NotNull(Engine.FindPath("SNS/SNSWin"));
		Assert.Equal(7001ul, SNSWin.account_id);

		Read(3);
		TestGame.Run("click " + WIN + "/mail_detail_panel ReplyMail");
		WriteSpecialMessageWin gm = Engine.FindPath("Message/WriteSpecialMessageWin").GetComponent<WriteSpecialMessageWin>();
		Assert.Equal(WriteSpecialMessageWin.SpecialMailType.GM, gm.mail_type);
		Assert.Equal("GM", gm.title_input.text);
		Assert.False(gm.title_input.enabled);
	}
}
