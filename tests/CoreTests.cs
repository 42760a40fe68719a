/*
 * Drives the game through TestGame. Each test queues canned server reply lines with
 * TestGame.Start, runs frames with RunUntil until a condition holds, then checks manager state and
 * the scene or sends host commands (call, show, click, type, load) through TestGame.Run. Atb and
 * ItemList build the reply payloads that the start consumes. The asserts read state kept on static
 * singletons such as CommonData.player_online_info and ItemsManager.instance, so every test calls
 * Start first.
 */
using System;
using System.IO;
using System.Text;
using GAMECMD;
using UnityEngine;
using Xunit;

public class CoreTests
{
	/// <summary>
	/// Every field gets a different value (77, 6, 250, then 1000 to 4000), so the first test can
	/// tell each mapped property apart. The name is set as raw UTF-8 bytes, the form the struct
	/// carries.
	/// </summary>
	static STC_GAMECMD_GET_CHAR_ATB_T Atb()
	{
		STC_GAMECMD_GET_CHAR_ATB_T atb = new STC_GAMECMD_GET_CHAR_ATB_T();
		atb.nAccountID2 = 77;
		atb.szName4 = Encoding.UTF8.GetBytes("Lord");
		atb.nLevel13 = 6;
		atb.nDiamond11 = 250;
		atb.nFood7 = 1000;
		atb.nWood8 = 2000;
		atb.nOre9 = 3000;
		atb.nGold10 = 4000;
		return atb;
	}

	/// <summary>
	/// Takes flat pairs of excel ID and count, so ItemList(3001, 5, 3002, 1) gives nNum2 = 2 with
	/// units 3001:5 and 3002:1. Integer halving drops an odd trailing value, and no arguments give
	/// a head with count 0 and no units.
	/// </summary>
	static string ItemList(params uint[] excel_num)
	{
		STC_GAMECMD_GET_ITEM_T head = new STC_GAMECMD_GET_ITEM_T();
		head.nNum2 = excel_num.Length / 2;
		ItemUnit[] units = new ItemUnit[head.nNum2];
		for (int i = 0; i < units.Length; i++)
		{
			units[i].nExcelID1 = excel_num[2 * i];
			units[i].nNum2 = excel_num[2 * i + 1];
		}
		// The units are packed into bytes and appended after the head: a count in the head, then
		// that many units.
		return TestGame.Reply(GAME_MSG.GAMECMD_GET_ITEM, GAME_MSG.GAMECMD_GET_ITEM, head, DataConvert.StructArrayToByte(units));
	}

	[Fact]
	public void TheStartShowsTheCharacterFromItsAttributeReply()
	{
		TestGame.Start(TestGame.Reply(GAME_MSG.GAMECMD_GET_CHAR_ATB, GAME_MSG.GAMECMD_GET_CHAR_ATB, Atb()));
		// RunUntil yields a bool that must be asserted. Level reaching 6 shows the reply was
		// applied before the other fields are read.
		Assert.True(TestGame.RunUntil(() => CommonData.player_online_info.Level == 6));
		PlayerOnlineInfo info = CommonData.player_online_info;
		Assert.Equal("Lord", info.CharName);
		Assert.Equal(250u, info.Diamond);
		Assert.Equal(new uint[] { 1000, 2000, 3000, 4000 }, new uint[] { info.Food, info.Wood, info.Ore, info.Gold });
		Assert.Equal(77ul, PlayerInfoManager.instance.player_mode.playerAttribute.nAccountID);
		Assert.Contains("CharName = Lord", TestGame.Run("call CommonData.player_online_info"));
	}

	[Fact]
	public void TheStartsReplyFileAnswersEveryLoadingRequest()
	{
		// The relative path climbs from the test build folder to the stubs folder that holds the
		// reply file.
		TestGame.Start(File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "../../../../stubs/GameServer/replies.txt")));
		// Waits for three things: level 5 from the file, a wall request having been sent, and its
		// loading code cleared. Only then is the loading window expected to have closed.
		Assert.True(TestGame.RunUntil(() => CommonData.player_online_info.Level == 5 && TestGame.Requests(GAME_MSG.GAMECMD_GET_WALL).Count > 0
			&& !LoadingManager.instance.IsLoading((int)GAME_MSG.GAMECMD_GET_WALL)));
		Assert.Contains("LoadingWin (inactive)", TestGame.Run("show LoadingWin"));
	}

	[Fact]
	public void ItemsComeFromTheItemListAndAreUsedUp()
	{
		TestGame.Start(ItemList(3001, 5, 3002, 1));
		Assert.True(TestGame.RunUntil(() => ItemsManager.instance.GetItem(3001).nNum2 == 5));
		// Taking 4 from a count of 1 ends at 0, not at a wrapped unsigned value. Adding to 3003,
		// which was not in the list, creates it with count 2.
		ItemsManager.instance.SubItem(3002, 4);
		ItemsManager.instance.AddItem(3003, 2);
		Assert.Equal(0u, ItemsManager.instance.GetItem(3002).nNum2);
		Assert.Equal(2u, ItemsManager.instance.GetItem(3003).nNum2);
	}

	[Fact]
	public void AReplyClearsItsLoadingCodeAndAMissingOneLeavesItSet()
	{
		// Only the empty item list is queued, so the GET_SKILL code added below is never answered.
		TestGame.Start(ItemList());
		LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_GET_ITEM);
		LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_GET_SKILL);
		ItemsManager.instance.ReqItemList();
		Assert.True(TestGame.RunUntil(() => !LoadingManager.instance.IsLoading((int)GAME_MSG.GAMECMD_GET_ITEM)));
		Assert.True(LoadingManager.instance.IsLoading((int)GAME_MSG.GAMECMD_GET_SKILL));
		// One code still loading keeps the loading window active.
		Assert.True(Engine.FindPath("LoadingWin").activeSelf);
	}

	[Fact]
	public void TheConfirmWindowCallsBackOnlyOnOk()
	{
		TestGame.Start();
		int confirmed = 0;
		// The callback ignores its argument; only the counter matters.
		PopConfirmWin.instance.ShowPopWin("Sure?", obj => confirmed++);
		Assert.Contains("Sure?", TestGame.Run("show PopConfirmWin"));
		// Cancel must not invoke the callback; the count stays 0.
		TestGame.Run("click PopConfirmWin/cancel_btn");
		Assert.Equal(0, confirmed);
		PopConfirmWin.instance.ShowPopWin("Sure?", obj => confirmed++);
		TestGame.Run("click PopConfirmWin/ok_btn");
		Assert.Equal(1, confirmed);
		Assert.False(PopConfirmWin.instance.gameObject.activeSelf);
	}

	[Fact]
	public void TheHostLoadsTypesClicksAndShowsAWindow()
	{
		TestGame.Start();
		// load answers with a confirmation string. type fills the named input, and show then lists
		// the typed text in quotes. A click with a method name after the path calls that method on
		// the window; here it removes the window from the scene.
		Assert.Equal("loaded Message/WriteMessageWin", TestGame.Run("load Message/WriteMessageWin"));
		TestGame.Run("type Message/WriteMessageWin/recv_input Bob Li");
		Assert.Contains("\"Bob Li\"", TestGame.Run("show Message/WriteMessageWin"));
		TestGame.Run("click Message/WriteMessageWin DismissPanel");
		Assert.Null(Engine.FindPath("Message/WriteMessageWin"));
	}
}
