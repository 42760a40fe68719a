using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using GAMECMD;
using UnityEngine;
using Xunit;

// Quests, daily quests and the newbie guide (issue 11), run through the game's own windows and
// managers against a loopback server that reads the requests and sends the replies.
[Collection("Engine")]
public class QuestTests : IDisposable
{
	readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
	NetworkStream server;

	public QuestTests()
	{
		Engine.Reset();
		DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
		while (!Directory.Exists(Path.Combine(dir.FullName, "Resources", "MB")))
			dir = dir.Parent;
		Resources.Root = Path.Combine(dir.FullName, "Resources");
		CommonData.player_online_info = new PlayerOnlineInfo();
		CommonData.player_online_info.AccountName = "abc";
		NewbieQuestManager.finish_newbie = false;
		listener.Start();
		TcpMsger.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
		server = listener.AcceptTcpClient().GetStream();
		server.ReadTimeout = 5000;
		Read();		// the key exchange
		new GameObject("MsgDispatcher").AddComponent<MsgDispatcher>();
	}

	public void Dispose()
	{
		TcpMsger.Close();
		listener.Stop();
	}

	// the next request's body
	byte[] Read()
	{
		byte[] len = ReadAll(4);
		return ReadAll(BitConverter.ToInt32(len, 0))[1..];
	}

	byte[] ReadAll(int n)
	{
		byte[] buff = new byte[n];
		for (int got = 0; got < n; )
			got += server.Read(buff, got, n - got);
		return buff;
	}

	T Read<T>(GAME_MSG code)
	{
		byte[] body = Read();
		Assert.Equal((uint)code, DataConvert.ByteToStruct<STCCMD.TTY_LPGAMEPLAY_CLIENT_GAME_CMD_T>(body).nGameCmd2);
		return DataConvert.ByteToStruct<T>(body);
	}

	// sends a reply (head, struct, records) and runs frames until the dispatcher has handed it on
	void Reply<T>(GAME_MSG code, T sub, byte[] records = null)
	{
		LoadingManager.instance.AddLoadingCmd((int)code);
		STCCMD.TTY_LPGAMEPLAY_CLIENT_GAME_CMD_T head = new STCCMD.TTY_LPGAMEPLAY_CLIENT_GAME_CMD_T();
		head.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		head.nGameCmd2 = (uint)code;
		byte[] body = Concat(new byte[] { (byte)CMNCMD.MSG_HEAD.MSG_DATA }, DataConvert.StructToByte(head), DataConvert.StructToByte(sub), records ?? new byte[0]);
		server.Write(BitConverter.GetBytes(body.Length), 0, 4);
		server.Write(body, 0, body.Length);
		for (int i = 0; i < 500 && LoadingManager.instance.IsLoading((int)code); i++)
		{
			System.Threading.Thread.Sleep(10);
			Engine.RunFrame(1f / 30);
		}
		Engine.RunFrame(1f / 30);
	}

	static byte[] Concat(params byte[][] parts)
	{
		MemoryStream all = new MemoryStream();
		foreach (byte[] part in parts)
			all.Write(part, 0, part.Length);
		return all.ToArray();
	}

	static CharQuest Char(uint type, uint val, byte finished)
	{
		CharQuest q = new CharQuest();
		q.nType1 = type; q.nVal2 = val; q.bFinished4 = finished;
		return q;
	}

	static DailyQuest Daily(uint type, uint star, uint cur, byte accepted)
	{
		DailyQuest q = new DailyQuest();
		q.nType1 = type; q.nStar2 = star; q.nCurVal3 = cur; q.bAccepted5 = accepted;
		return q;
	}

	// opens the quest window and answers its three list requests
	QuestWin OpenQuestWin(uint used_daily, params DailyQuest[] daily)
	{
		GameObject win = QuestWin.OpenWindow();
		Read<CTS_GAMECMD_GET_CHAR_QUEST_T>(GAME_MSG.GAMECMD_GET_CHAR_QUEST);
		Read<CTS_GAMECMD_GET_BUILDING_QUEST_T>(GAME_MSG.GAMECMD_GET_BUILDING_QUEST);
		Read<CTS_GAMECMD_GET_DAILY_QUEST_T>(GAME_MSG.GAMECMD_GET_DAILY_QUEST);
		STC_GAMECMD_GET_CHAR_QUEST_T chars = new STC_GAMECMD_GET_CHAR_QUEST_T();
		chars.nNum3 = 2;
		Reply(GAME_MSG.GAMECMD_GET_CHAR_QUEST, chars, DataConvert.StructArrayToByte(new[] { Char(1, 5, 1), Char(2, 3, 0) }));
		BuildingQuest build = new BuildingQuest();
		build.nBuildingID1 = 1; build.nVal2 = 2;
		STC_GAMECMD_GET_BUILDING_QUEST_T builds = new STC_GAMECMD_GET_BUILDING_QUEST_T();
		builds.nNum3 = 1;
		Reply(GAME_MSG.GAMECMD_GET_BUILDING_QUEST, builds, DataConvert.StructToByte(build));
		STC_GAMECMD_GET_DAILY_QUEST_T dailies = new STC_GAMECMD_GET_DAILY_QUEST_T();
		dailies.nUsedNum3 = (int)used_daily;
		dailies.nNum5 = daily.Length;
		Reply(GAME_MSG.GAMECMD_GET_DAILY_QUEST, dailies, DataConvert.StructArrayToByte(daily));
		return win.GetComponent<QuestWin>();
	}

	static QuestItem Row(UIGrid grid, int i)
	{
		return grid.transform.GetChild(i).GetComponent<QuestItem>();
	}

	static void Confirm()
	{
		UIEventListener.Get(PopConfirmWin.instance.ok_btn).OnClick();
	}

	[Fact]
	public void QuestListShowsCharBuildingAndDailyQuests()
	{
		QuestWin win = OpenQuestWin(0, Daily(1, 1, 0, 0), Daily(2, 2, 0, 0));
		Assert.True(win.char_quest_panel.activeSelf);
		Assert.Equal("Reach character level 5", Row(win.char_grid, 0).desc_label.text);
		Assert.True(Row(win.char_grid, 0).claim_btn.gameObject.activeSelf);
		Assert.False(Row(win.char_grid, 1).claim_btn.gameObject.activeSelf);

		win.build_tab.isChecked = true;
		Assert.False(win.char_quest_panel.activeSelf);
		Assert.Equal("Upgrade the castle to level 2", Row(win.build_grid, 0).desc_label.text);

		win.daily_tab.isChecked = true;
		Assert.Equal("Trade at the market 3 times", Row(win.daily_grid, 1).desc_label.text);
		Assert.True(Row(win.daily_grid, 1).accept_btn.gameObject.activeSelf);
	}

	[Fact]
	public void DetailShowsTextAndRewardGridAndClaimSendsTheClaim()
	{
		QuestWin win = OpenQuestWin(0);
		Row(win.char_grid, 0).OpenQuestDetailPanel();
		QuestDetailPanel detail = win.detail_panel.GetComponent<QuestDetailPanel>();
		Assert.False(win.char_quest_panel.activeSelf);
		Assert.Equal("Reach character level 5", detail.quest_title_label.text);
		// exp, food, wood, diamond, 2 of item 101, 50 soldiers, 1 equipment: 7 cells, 5 a row
		Transform grid = detail.reward_obj.transform;
		Assert.Equal(7, grid.childCount);
		Assert.Equal("icon_exp", grid.GetChild(0).GetComponentInChildren<UISprite>().spriteName);
		Assert.Equal("+500", U3dCmn.GetChildObjByName(grid.GetChild(1).gameObject, "Num").GetComponent<UILabel>().text);
		Assert.Equal("item_speedup5", grid.GetChild(4).GetComponentInChildren<UISprite>().spriteName);
		Assert.Equal("soldier1_1", grid.GetChild(5).GetComponentInChildren<UISprite>().spriteName);
		Assert.Equal(new Vector3(0, -40, 0), grid.GetChild(5).localPosition);
		Assert.Equal("equip_sword1", grid.GetChild(6).GetComponentInChildren<UISprite>().spriteName);

		detail.ClaimQuest();
		Assert.Equal(1u, Read<CTS_GAMECMD_FINISH_CHAR_QUEST_T>(GAME_MSG.GAMECMD_FINISH_CHAR_QUEST).nType3);
		Assert.True(win.char_quest_panel.activeSelf);
		Reply(GAME_MSG.GAMECMD_FINISH_CHAR_QUEST, new STC_GAMECMD_FINISH_CHAR_QUEST_T());
		Read<CTS_GAMECMD_GET_CHAR_QUEST_T>(GAME_MSG.GAMECMD_GET_CHAR_QUEST);
	}

	[Fact]
	public void BuildingQuestClaimCarriesTheBuildingAndAFailureWarns()
	{
		QuestWin win = OpenQuestWin(0);
		win.build_tab.isChecked = true;
		Row(win.build_grid, 0).ClaimReward();
		Assert.Equal(1u, Read<CTS_GAMECMD_FINISH_BUILDING_QUEST_T>(GAME_MSG.GAMECMD_FINISH_BUILDING_QUEST).nBuildingID3);
		STC_GAMECMD_FINISH_BUILDING_QUEST_T rst = new STC_GAMECMD_FINISH_BUILDING_QUEST_T();
		rst.nRst1 = -1;
		Reply(GAME_MSG.GAMECMD_FINISH_BUILDING_QUEST, rst);
		Assert.Equal("The quest request failed (-1).", U3dCmn.GetChildObjByName(GameObject.Find("WarnWin"), "Text").GetComponent<UILabel>().text);
	}

	[Fact]
	public void AcceptingADailyQuestHidesTheOtherAccepts()
	{
		QuestWin win = OpenQuestWin(0, Daily(1, 1, 0, 0), Daily(2, 2, 0, 0));
		win.daily_tab.isChecked = true;
		Row(win.daily_grid, 1).AcceptQuest();
		Assert.Equal(2u, Read<CTS_GAMECMD_ACCEPT_DAILY_QUEST_T>(GAME_MSG.GAMECMD_ACCEPT_DAILY_QUEST).nType3);
		STC_GAMECMD_ACCEPT_DAILY_QUEST_T rst = new STC_GAMECMD_ACCEPT_DAILY_QUEST_T();
		rst.nType2 = 2;
		Reply(GAME_MSG.GAMECMD_ACCEPT_DAILY_QUEST, rst);
		Assert.Equal(1u, QuestManager.Instance.DailyUsedNumToday);
		Assert.False(Row(win.daily_grid, 0).accept_btn.gameObject.activeSelf);
		Assert.Equal("0/3", Row(win.daily_grid, 1).progress_label.text);
		Assert.True(Row(win.daily_grid, 1).instant_finish_btn.gameObject.activeSelf);
	}

	[Fact]
	public void AtTheDailyLimitAResetIsOfferedAndNeedsTheDiamonds()
	{
		QuestWin win = OpenQuestWin(5, Daily(1, 1, 0, 0));
		win.daily_tab.isChecked = true;
		CommonData.player_online_info.Diamond = 19;
		Row(win.daily_grid, 0).AcceptQuest();
		Assert.Equal("No daily quests left today. Reset the daily quests for 20 diamonds?", PopConfirmWin.instance.text_label.text);
		Confirm();
		Assert.True(GameObject.Find("RechargePromptWin").activeSelf);

		CommonData.player_online_info.Diamond = 100;
		Row(win.daily_grid, 0).AcceptQuest();
		Confirm();
		Read<CTS_GAMECMD_RESET_DAILY_QUEST_T>(GAME_MSG.GAMECMD_RESET_DAILY_QUEST);
		STC_GAMECMD_RESET_DAILY_QUEST_T rst = new STC_GAMECMD_RESET_DAILY_QUEST_T();
		rst.nPrice2 = 20;
		Reply(GAME_MSG.GAMECMD_RESET_DAILY_QUEST, rst);
		Assert.Equal(80u, CommonData.player_online_info.Diamond);
		Read<CTS_GAMECMD_GET_DAILY_QUEST_T>(GAME_MSG.GAMECMD_GET_DAILY_QUEST);
	}

	[Fact]
	public void InstantFinishCostsTheStarsTimesTheBaseAfterAConfirm()
	{
		QuestWin win = OpenQuestWin(1, Daily(1, 3, 4, 1));
		win.daily_tab.isChecked = true;
		GameObject row = Row(win.daily_grid, 0).gameObject;
		CommonData.player_online_info.Diamond = 29;
		row.SendMessage("InstantFinish");
		Assert.Equal("Finish this daily quest now for 30 diamonds?", PopConfirmWin.instance.text_label.text);
		Confirm();
		Assert.True(GameObject.Find("RechargePromptWin").activeSelf);

		CommonData.player_online_info.Diamond = 50;
		row.SendMessage("InstantFinish");
		Confirm();
		Read<CTS_GAMECMD_DIRECT_FINISH_DAILY_QUEST_T>(GAME_MSG.GAMECMD_DIRECT_FINISH_DAILY_QUEST);
		STC_GAMECMD_DIRECT_FINISH_DAILY_QUEST_T rst = new STC_GAMECMD_DIRECT_FINISH_DAILY_QUEST_T();
		rst.nPrice2 = 30;
		Reply(GAME_MSG.GAMECMD_DIRECT_FINISH_DAILY_QUEST, rst);
		Assert.Equal(20u, CommonData.player_online_info.Diamond);
		Assert.True(Row(win.daily_grid, 0).claim_btn.gameObject.activeSelf);
		Assert.Equal("20/20", Row(win.daily_grid, 0).progress_label.text);
	}

	[Fact]
	public void NewbieFlagsAreKeptPerAccount()
	{
		TaskManager task = TaskManager.instance;
		Assert.False(task.WhetherFinishNewbieGuide());
		task.FinishNewbieGuide();
		Assert.True(task.WhetherFinishNewbieGuide());
		CommonData.player_online_info.AccountName = "xyz";
		Assert.False(task.WhetherFinishNewbieGuide());
		CommonData.player_online_info.NewbieGuideStep = 3;		// the table's three newbie quests
		Assert.True(task.WhetherFinishNewbieQuest());
	}

	[Fact]
	public void UnfinishedGuideOpensTheDialogAndHidesTheNewbieIcon()
	{
		TaskManager task = U3dCmn.GetObjFromPrefab("TaskManager").GetComponent<TaskManager>();
		task.CheckNewbie();
		Assert.False(task.newbie_icon.activeSelf);
		Assert.Equal("Welcome, my lord! Your city awaits your orders.", GameObject.Find("NewbieGuideWin").GetComponent<NewbieGuideWin>().dialog_label.text);
	}

	[Fact]
	public void FinishingTheNewbieQuestsMovesTheIconAndAsksForTheGuideQuest()
	{
		TaskManager task = U3dCmn.GetObjFromPrefab("TaskManager").GetComponent<TaskManager>();
		task.FinishNewbieQuest();
		Assert.Equal(-1000f, task.newbie_icon.transform.localPosition.x);
		Assert.True(task.WhetherFinishNewbieQuest());
		Read<CTS_GAMECMD_GET_NEXT_GUIDE_QUEST_T>(GAME_MSG.GAMECMD_GET_NEXT_GUIDE_QUEST);
		STC_GAMECMD_GET_NEXT_GUIDE_QUEST_T next = new STC_GAMECMD_GET_NEXT_GUIDE_QUEST_T();
		next.nID1 = 7;
		Reply(GAME_MSG.GAMECMD_GET_NEXT_GUIDE_QUEST, next);
		Assert.Equal(7u, QuestManager.Instance.GuideQuestID);
	}

	[Fact]
	public void NewbieIconOpensItsWindowAndTheQuestButtonOpensQuestWin()
	{
		TaskManager task = U3dCmn.GetObjFromPrefab("TaskManager").GetComponent<TaskManager>();
		task.OpenNewbieQuestWin();
		Assert.NotNull(GameObject.Find("NewbieQuestWin"));
		task.OpenQuestWin();
		Assert.NotNull(GameObject.Find("Quest/QuestWin").GetComponent<QuestWin>());
		Read<CTS_GAMECMD_GET_CHAR_QUEST_T>(GAME_MSG.GAMECMD_GET_CHAR_QUEST);
	}

	[Fact]
	public void ReachedNewbieTargetPointsTheArrowAtTheCloseButton()
	{
		CommonData.player_online_info.NewbieGuideStep = 1;
		NewbieQuestManager newbie = NewbieQuestManager.Instance;
		newbie.WhetherCompleteNowQuest();
		newbie.GuildeCloseWindow();
		Assert.False(newbie.ui_prompt_arrow.activeSelf);
		newbie.FinishNewbieQuest(NewbieQuestManager.attack_victorpath_key);
		newbie.WhetherCompleteNowQuest();
		newbie.GuildeCloseWindow();
		Assert.True(newbie.ui_prompt_arrow.activeSelf);
		newbie.HideUIPromptArrow();
		Assert.False(newbie.ui_prompt_arrow.activeSelf);
	}
}
