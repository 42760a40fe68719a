/*
 * Start queues the building, technology and research-event replies after any extra reply lines and
 * clears the static panel flag. It gives the player 1000 of each resource and 500 diamonds, and
 * waits for the university level and wait list to load. It then opens the window and waits for its
 * fourth row. Tests click rows and ResearchTechPanel buttons, check the request each sends, and
 * follow how its reply changes TechnologyManager's ResearchList and WaitList, the player's stocks
 * and the rows.
 */
using System;
using System.Collections.Generic;
using GAMECMD;
using UnityEngine;
using Xunit;

// Research: the university's tech list and research panel, run as the start runs them
// against the server stand-in. University Lv2; Agriculture (1) at agri_level; Lumbering (2) Lv1
// researching as event 77 with 300 s of 600 left; Masonry (6) Lv1 queued as 5; Swordsmanship
// (100) needs university Lv3.
public class ResearchTests
{
	const string WIN = "Technology/UniversityWin";
	const string GRID = WIN + "/tech_grid/";
	const string PANEL = WIN + "/ResearchTechPanel";

	static UniversityWin Start(uint agri_level, params string[] more)
	{
		STC_GAMECMD_GET_BUILDING_LIST_T buildings = new STC_GAMECMD_GET_BUILDING_LIST_T();
		buildings.nNum2 = 2;
		STC_GAMECMD_GET_TECHNOLOGY_T techs = new STC_GAMECMD_GET_TECHNOLOGY_T();
		techs.nNum2 = 1;
		STC_GAMECMD_GET_RESEARCH_TE_T te = new STC_GAMECMD_GET_RESEARCH_TE_T();
		te.nResearchingNum2 = 1;
		te.nWaitNum3 = 1;
		List<string> lines = new List<string>(more);
		lines.Add(TestGame.Reply(GAME_MSG.GAMECMD_GET_BUILDING_LIST, GAME_MSG.GAMECMD_GET_BUILDING_LIST, buildings, Building(1, 2), Building(2, 2)));
		lines.Add(TestGame.Reply(GAME_MSG.GAMECMD_GET_TECHNOLOGY, GAME_MSG.GAMECMD_GET_TECHNOLOGY, techs, Tech(1, agri_level)));
		// The running event comes before the queued one. Its left and total times are in seconds:
		// 300 of 600.
		lines.Add(TestGame.Reply(GAME_MSG.GAMECMD_GET_RESEARCH_TE, GAME_MSG.GAMECMD_GET_RESEARCH_TE, te,
			Event(77, 2, 1, 300, 600), Wait(5, 6, 1)));
		TestGame.Start(lines.ToArray());
		// ShowResarchTechUI is static, so it is cleared before each test opens the window.
		UniversityWin.ShowResarchTechUI = false;
		PlayerOnlineInfo player = CommonData.player_online_info;
		player.Food = player.Wood = player.Ore = player.Gold = 1000;
		player.Diamond = 500;
		Assert.True(TestGame.RunUntil(() => BuildingManager.UniversityLevel == 2 && TechnologyManager.instance.WaitList.Count == 1));
		TestGame.Run("click BuildingManager/UniversityObj OpenUniversityWin");
		// item03 is the fourth row, the locked one, so the wait ends once the whole list is built.
		Assert.True(TestGame.RunUntil(() => Engine.FindPath(GRID + "item03") != null));
		return Engine.FindPath(WIN).GetComponent<UniversityWin>();
	}

	static BuildingUnit Building(uint excel_id, uint level)
	{
		BuildingUnit u = new BuildingUnit();
		u.nAutoID1 = excel_id; u.nExcelID2 = excel_id; u.nLevel3 = level;
		return u;
	}

	static TechnologyUnit Tech(uint excel_id, uint level)
	{
		TechnologyUnit u = new TechnologyUnit();
		u.nExcelID1 = excel_id; u.nLevel2 = level;
		return u;
	}

	static ResearchTimeEvent Event(ulong id, uint excel_id, uint level, uint left, uint total)
	{
		ResearchTimeEvent e = new ResearchTimeEvent();
		e.nEventID1 = id; e.nExcelID2 = excel_id; e.nLevel3 = level; e.nLeftTime4 = left; e.nTotalTime5 = total;
		return e;
	}

	static ResearchWaitUnit Wait(uint id, uint excel_id, uint level)
	{
		ResearchWaitUnit w = new ResearchWaitUnit();
		w.nID1 = id; w.nExcelID2 = excel_id; w.nLevel3 = level;
		return w;
	}

	static TechItem Row(int i)
	{
		// Rows are named item0 plus a single digit, so this reaches rows 0 to 9 only.
		return Engine.FindPath(GRID + "item0" + i).GetComponent<TechItem>();
	}

	static int Now()
	{
		// Used where a reply carries an end time rather than the seconds left.
		return DataConvert.DateTimeToInt(DateTime.Now);
	}

	[Fact]
	public void RowsShowRunningQueuedAvailableAndLockedTechs()
	{
		UniversityWin win = Start(1);
		// The rows run in this order: researching, queued, available, locked.
		TechItem running = Row(0);
		Assert.Equal("Lumbering Lv0 > Lv1", running.tech_name.text);
		Assert.Equal("Wood output +5%", running.tech_desc.text);
		// 300 of 600 s left gives a slider near 0.5 and a 5:00 label, or a few seconds under if
		// the clock ticks during the test.
		Assert.InRange(running.research_time_slider.sliderValue, 0.49f, 0.52f);
		Assert.Matches("00:0(5:00|4:5.)", running.research_time_label.text);
		Assert.Equal("button2", running.speed_up_btn.target.spriteName);
		Assert.Equal("Waiting", Row(1).research_time_label.text);
		Assert.Equal("Building time -5%", Row(1).tech_desc.text);
		// The queued row's speed-up button is shown disabled.
		Assert.Equal("button_disable", Row(1).speed_up_btn.target.spriteName);
		Assert.Equal("Agriculture Lv1", Row(2).tech_name.text);
		Assert.Equal("Food output +10%", Row(2).tech_desc.text);
		Assert.Equal("transparent", Row(2).tech_status_bg.spriteName);

		// below its university level: locked, and a click opens no panel
		TechItem locked = Row(3);
		Assert.Equal("Unlocks at university level 3.", locked.unlock_label.text);
		Assert.True(locked.lock_icon.activeSelf);
		// Clicking the locked row leaves the panel flag off and the tech list showing.
		TestGame.Run("click " + GRID + "item03 OpenResearchTechWin");
		Assert.False(UniversityWin.ShowResarchTechUI);
		Assert.True(win.tech_panel.activeSelf);
	}

	[Fact]
	public void PanelShowsEachRequirementTimeAndDiamonds()
	{
		UniversityWin win = Start(1);
		// Only gold is lowered, to 100 against the 150 needed, so its icon alone fails.
		CommonData.player_online_info.Gold = 100;
		RiseofEmpireManager.Instance.start_event = true;
		TestGame.Run("click " + GRID + "item02 OpenResearchTechWin");
		ResearchTechPanel panel = win.research_tech_panel;
		Assert.True(UniversityWin.ShowResarchTechUI);
		Assert.True(panel.research_tech_panel.activeSelf);
		Assert.Equal("AgricultureLv1", panel.tech_name.text);
		Assert.Equal("Food output +10%", panel.tech_desc.text);
		Assert.Equal("Lv2", panel.need_university_level_label.text);
		Assert.Equal("ok", panel.university_level_accord_icon.spriteName);
		Assert.Equal("150", panel.need_gold_label.text);
		Assert.Equal("fail", panel.gold_accord_icon.spriteName);
		Assert.Equal("ok", panel.food_accord_icon.spriteName);
		// This comes to about 1714 s, shown as 00:28:34.
		Assert.Equal("00:28:34", panel.time_label.text);	// 1800 s / (1 + 0.05)
		Assert.Equal("30", panel.diamond_label.text);
		Assert.Equal("+2", panel.develop_point_label.text);
		// short of gold: no research, but diamonds still do it
		Assert.False(panel.button_1.collider.enabled);
		Assert.True(panel.button_2.collider.enabled);
	}

	[Fact]
	public void ResearchSendsTheTechAndItsReplyRunsTheCountdown()
	{
		STC_GAMECMD_RESEARCH_T rst = new STC_GAMECMD_RESEARCH_T();
		// The reply carries the new event, its level, the research time and the stocks left after
		// paying, which replace the player's 1000s.
		rst.nEventID2 = 80; rst.nExcelID4 = 1; rst.nLevel5 = 2; rst.nTime6 = 1800;
		rst.nFood7 = 700; rst.nWood8 = 700; rst.nOre9 = 850; rst.nGold10 = 850;
		UniversityWin win = Start(1, TestGame.Reply(GAME_MSG.GAMECMD_RESEARCH, GAME_MSG.GAMECMD_RESEARCH, rst));
		TestGame.Run("click " + GRID + "item02 OpenResearchTechWin");
		TestGame.Run("click " + PANEL + " ResearchTech");
		Assert.Equal(1u, TestGame.Sent<CTS_GAMECMD_RESEARCH_T>(GAME_MSG.GAMECMD_RESEARCH).nExcelID3);
		Assert.True(TestGame.RunUntil(() => TechnologyManager.instance.ResearchList.Count == 2));
		TestGame.Run("frames 1");
		Assert.Equal(700u, CommonData.player_online_info.Food);
		Assert.False(UniversityWin.ShowResarchTechUI);
		Assert.True(win.tech_panel.activeSelf);
		TechItem row = Row(1);
		// The new research takes row 1, after the running Lumbering.
		Assert.Equal("Agriculture Lv1 > Lv2", row.tech_name.text);
		// nLeftTime4 holds the end time, now plus the reply's 1800 s, allowing a second or two for
		// the test's run.
		Assert.InRange((int)TechnologyManager.instance.ResearchList[1].nLeftTime4 - Now(), 1798, 1800);
		Assert.StartsWith("00:", row.research_time_label.text);
		// The research has just started, so the slider sits near 0.
		Assert.InRange(row.research_time_slider.sliderValue, 0f, 0.01f);
	}

	[Fact]
	public void InstantResearchShowsTheNextLevel()
	{
		STC_GAMECMD_DIRECT_RESEARCH_T rst = new STC_GAMECMD_DIRECT_RESEARCH_T();
		rst.nExcelID2 = 1; rst.nLevel3 = 2; rst.nDiamond4 = 30;
		UniversityWin win = Start(1, TestGame.Reply(GAME_MSG.GAMECMD_DIRECT_RESEARCH, GAME_MSG.GAMECMD_DIRECT_RESEARCH, rst));
		TestGame.Run("click " + GRID + "item02 OpenResearchTechWin");
		TestGame.Run("click " + PANEL + " InstantResearch");
		Assert.Equal(1u, TestGame.Sent<CTS_GAMECMD_DIRECT_RESEARCH_T>(GAME_MSG.GAMECMD_DIRECT_RESEARCH).nExcelID3);
		Assert.True(TestGame.RunUntil(() => TechnologyManager.instance.GetTopTech(1).nLevel2 == 2));
		ResearchTechPanel panel = win.research_tech_panel;
		// 500 diamonds less the reply's 30.
		Assert.Equal(470u, CommonData.player_online_info.Diamond);
		Assert.Equal("AgricultureLv2", panel.tech_name.text);
		// The panel stays open on the next level, 2, which needs a level-3 university, above the
		// current 2.
		Assert.Equal("Lv3", panel.need_university_level_label.text);
		// university too low for level 3: neither button
		Assert.False(panel.button_1.collider.enabled);
		Assert.False(panel.button_2.collider.enabled);
	}

	[Fact]
	public void InstantResearchToTheTopLevelKeepsTheTech()
	{
		STC_GAMECMD_DIRECT_RESEARCH_T rst = new STC_GAMECMD_DIRECT_RESEARCH_T();
		rst.nExcelID2 = 1; rst.nLevel3 = 3;
		// Agriculture starts at Lv2 here, so the reply's level 3 is the top one.
		UniversityWin win = Start(2, TestGame.Reply(GAME_MSG.GAMECMD_DIRECT_RESEARCH, GAME_MSG.GAMECMD_DIRECT_RESEARCH, rst));
		TestGame.Run("click " + GRID + "item02 OpenResearchTechWin");
		TestGame.Run("click " + PANEL + " InstantResearch");
		Assert.True(TestGame.RunUntil(() => TechnologyManager.instance.GetTopTech(1).nLevel2 == 3));
		ResearchTechPanel panel = win.research_tech_panel;
		Assert.Equal("AgricultureLv3", panel.tech_name.text);
		Assert.Equal("Food output +25%", panel.tech_desc.text);
		Assert.Equal("tech_food", panel.tech_icon.spriteName);
		Assert.False(panel.button_2.collider.enabled);
		TestGame.Run("click " + PANEL + " CloseResearchTechWin");
		Assert.Equal("Food output +25%", Row(2).tech_desc.text);
		// After closing, row 2 shows the new level's text, and its status background changes from
		// the transparent one seen at level 1.
		Assert.Equal("tech_no", Row(2).tech_status_bg.spriteName);
	}

	[Fact]
	public void CancelAfterConfirmStartsTheQueuedResearch()
	{
		STC_GAMECMD_CANCEL_TE_RESEARCH_T rst = new STC_GAMECMD_CANCEL_TE_RESEARCH_T();
		rst.nEventID2 = 77; rst.nNewEventID3 = 78; rst.nNewQueueID4 = 5;
		// The start's event gives seconds left, but this cancel reply's new time is an end time:
		// 1200 s from now. It belongs to the queued Masonry, now started as event 78.
		rst.nNewTime5 = (uint)(Now() + 1200); rst.nNewExcelID6 = 6; rst.nNewLevel7 = 1;
		Start(1, TestGame.Reply(GAME_MSG.GAMECMD_CANCEL_TE_RESEARCH, GAME_MSG.GAMECMD_CANCEL_TE_RESEARCH, rst));
		TestGame.Run("click " + GRID + "item00/cancel_btn");
		Assert.Equal("Cancel this research?", PopConfirmWin.instance.text_label.text);
		// The cancel button asks first and sends nothing until OK is pressed.
		Assert.Empty(TestGame.Requests(GAME_MSG.GAMECMD_CANCEL_TE_RESEARCH));
		TestGame.Run("click PopConfirmWin/ok_btn");
		Assert.Equal(77ul, TestGame.Sent<CTS_GAMECMD_CANCEL_TE_RESEARCH_T>(GAME_MSG.GAMECMD_CANCEL_TE_RESEARCH).nEventID3);
		Assert.True(TestGame.RunUntil(() => TechnologyManager.instance.WaitList.Count == 0));
		TestGame.Run("frames 1");
		Assert.Equal("Masonry Lv0 > Lv1", Row(0).tech_name.text);
		Assert.Matches("00:(20:00|19:5.)", Row(0).research_time_label.text);
		// The cancelled Lumbering returns as an available row at its unchanged level 0.
		Assert.Equal("Lumbering Lv0", Row(2).tech_name.text);
	}

	[Fact]
	public void CancelQueuedResearchAfterConfirm()
	{
		STC_GAMECMD_CANCEL_RESEARCH_WAIT_QUEUE_T rst = new STC_GAMECMD_CANCEL_RESEARCH_WAIT_QUEUE_T();
		rst.nQueueID2 = 5;
		Start(1, TestGame.Reply(GAME_MSG.GAMECMD_CANCEL_RESEARCH_WAIT_QUEUE, GAME_MSG.GAMECMD_CANCEL_RESEARCH_WAIT_QUEUE, rst));
		TestGame.Run("click " + GRID + "item01/cancel_btn");
		Assert.Equal("Cancel this queued research?", PopConfirmWin.instance.text_label.text);
		TestGame.Run("click PopConfirmWin/ok_btn");
		Assert.Equal(5u, TestGame.Sent<CTS_GAMECMD_CANCEL_RESEARCH_WAIT_QUEUE_T>(GAME_MSG.GAMECMD_CANCEL_RESEARCH_WAIT_QUEUE).nQueueID3);
		Assert.True(TestGame.RunUntil(() => TechnologyManager.instance.WaitList.Count == 0));
		TestGame.Run("frames 1");
		// With the queued row gone, Agriculture moves up to row 1.
		Assert.Equal("Agriculture Lv1", Row(1).tech_name.text);
	}

	[Fact]
	public void SpeedUpWithDiamondsAndTheFinishPushStartsTheNext()
	{
		STC_GAMECMD_ACCELERATE_T acce = new STC_GAMECMD_ACCELERATE_T();
		acce.nEventID2 = 77; acce.nType3 = (uint)CMNCMD.enum_accelerate_type.research; acce.nDiamond4 = 25;
		STC_GAMECMD_RESEARCH_TE_T done = new STC_GAMECMD_RESEARCH_TE_T();
		done.nEventID1 = 77; done.nExcelID2 = 2; done.nLevel3 = 1;
		done.nNewEventID4 = 78; done.nNewQueueID5 = 5; done.nNewTime6 = (uint)(Now() + 1200); done.nNewExcelID7 = 6; done.nNewLevel8 = 1;
		Start(1, TestGame.Reply(GAME_MSG.GAMECMD_ACCELERATE, GAME_MSG.GAMECMD_ACCELERATE, acce),
			TestGame.Reply(GAME_MSG.GAMECMD_ACCELERATE, GAME_MSG.GAMECMD_RESEARCH_TE, done));
		TestGame.Run("click " + GRID + "item00 SpeedUp");
		// The speed-up window shows the running event's 5:00 left.
		Assert.Matches("00:0(5:00|4:5.)", Engine.FindPath("Items/AccelerateWin").GetComponent<AccelerateWin>().time_label.text);
		TestGame.Run("click Items/AccelerateWin DiamondAccelerate");
		CTS_GAMECMD_ACCELERATE_T req = TestGame.Sent<CTS_GAMECMD_ACCELERATE_T>(GAME_MSG.GAMECMD_ACCELERATE);
		Assert.Equal(77ul, req.nEventID3);
		Assert.Equal(4u, req.nType4);
		Assert.True(TestGame.RunUntil(() => TechnologyManager.instance.GetTopTech(2).nLevel2 == 1));
		TestGame.Run("frames 1");
		// 500 diamonds less the reply's 25. Lumbering is now Lv1, and Masonry runs in row 0.
		Assert.Equal(475u, CommonData.player_online_info.Diamond);
		Assert.Equal("Masonry Lv0 > Lv1", Row(0).tech_name.text);
		Assert.Equal("Lumbering Lv1", Row(2).tech_name.text);
	}

	[Fact]
	public void AFullResearchQueueWarns()
	{
		STC_GAMECMD_RESEARCH_T rst = new STC_GAMECMD_RESEARCH_T();
		rst.nRst1 = (int)STC_GAMECMD_RESEARCH_T.enum_rst.RST_WAIT_QUEUE_FULL;
		Start(1, TestGame.Reply(GAME_MSG.GAMECMD_RESEARCH, GAME_MSG.GAMECMD_RESEARCH, rst));
		TestGame.Run("click " + GRID + "item02 OpenResearchTechWin");
		TestGame.Run("click " + PANEL + " ResearchTech");
		Assert.True(TestGame.RunUntil(() => Engine.FindPath("WarnWin") != null));
		Assert.Contains("The research queue is full.", TestGame.Run("show WarnWin"));
		// A full queue warns and keeps the panel open, and the wait list still holds only Masonry.
		Assert.True(UniversityWin.ShowResarchTechUI);
		Assert.Single(TechnologyManager.instance.WaitList);
	}
}
