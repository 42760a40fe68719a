/*
 * Checks hero equipment through the CharInfoWin slots and its OperateEquipPanel. Start queues the
 * worn and spare equipment replies plus any extra lines. It clears the static spare map and the
 * synth panel flag, waits until EquipManager.Instance.MyEquipMap and ItemsManager.EquipMap hold
 * both lists, then opens the window. Each test clicks a slot, reads what the panel offers and
 * clicks operate_btn. The request and its reply then move items between the worn map and EquipMap,
 * or leave both as they were on failure.
 */
using System.Collections.Generic;
using GAMECMD;
using UnityEngine;
using Xunit;

// Hero equipment: the slots of CharInfoWin and OperateEquipPanel's put on, swap and
// merge, run as the start runs them against the server stand-in.
public class EquipTests
{
	const string WIN = "CharInfo/CharInfoWin";

	/// <summary>
	/// Slot type 1 is shown on head_equip and 4 on weapon_equip; exp is kept so a swap can return
	/// it.
	/// </summary>
	static CharEquip Worn(ulong id, uint slot, uint excel, uint level, uint exp)
	{
		CharEquip e = new CharEquip();
		e.nEquipID1 = id; e.nEquipType2 = slot; e.nExcelID3 = excel; e.nLevel4 = level; e.nExp5 = exp;
		return e;
	}

	static EquipUnit Spare(ulong id, uint excel, uint level)
	{
		EquipUnit e = new EquipUnit();
		e.nEquipID1 = id; e.nExcelID2 = excel; e.nLevel3 = level;
		return e;
	}

	// The game starts with these worn and spare items (more: further reply lines), and the hero
	// window opens once both lists are in
	static CharInfoWin Start(CharEquip[] worn, EquipUnit[] spare, params string[] more)
	{
		STC_GAMECMD_GET_CHAR_EQUIPMENT_T worn_head = new STC_GAMECMD_GET_CHAR_EQUIPMENT_T();
		worn_head.nNum2 = worn.Length;
		STC_GAMECMD_GET_EQUIPMENT_T spare_head = new STC_GAMECMD_GET_EQUIPMENT_T();
		spare_head.nNum2 = spare.Length;
		List<string> lines = new List<string>(more);
		lines.Add(TestGame.Reply(GAME_MSG.GAMECMD_GET_CHAR_EQUIPMENT, GAME_MSG.GAMECMD_GET_CHAR_EQUIPMENT, worn_head, DataConvert.StructArrayToByte(worn)));
		lines.Add(TestGame.Reply(GAME_MSG.GAMECMD_GET_EQUIPMENT, GAME_MSG.GAMECMD_GET_EQUIPMENT, spare_head, DataConvert.StructArrayToByte(spare)));
		// EquipMap is static; leftovers from another test would spoil the count the wait checks.
		ItemsManager.EquipMap.Clear();
		// Static flag cleared before the window opens.
		CharInfoWin.open_synth_equip_panel = false;
		TestGame.Start(lines.ToArray());
		// Both counts must match before the window opens, or its slots would miss items.
		Assert.True(TestGame.RunUntil(() => EquipManager.Instance.MyEquipMap.Count == worn.Length && ItemsManager.EquipMap.Count == spare.Length));
		TestGame.Run("call CharInfoWin.OpenWindow");
		return Engine.FindPath(WIN).GetComponent<CharInfoWin>();
	}

	static HeroEquipItem Slot(string name)
	{
		return Engine.FindPath(WIN + "/" + name).GetComponent<HeroEquipItem>();
	}

	static string ButtonText(OperateEquipPanel panel)
	{
		return panel.operate_btn.GetComponentInChildren<UILabel>().text;
	}

	static string Reply<T>(GAME_MSG code, T st, byte[] more = null)
	{
		// Request and reply share one code; a missing tail becomes an empty byte array.
		return TestGame.Reply(code, code, st, more ?? new byte[0]);
	}

	[Fact]
	public void SlotShowsWornItemOrEmptyPictureMaxMarkAndPrompt()
	{
		Start(new[] { Worn(12, 1, 1002, 3, 0), Worn(31, 4, 4001, 1, 0) }, new[] { Spare(32, 4002, 1) });

		// The level-3 head item shows the max mark and no prompt. The weapon slot prompts because
		// spare 4002 beats worn 4001. The empty armor slot shows armor0 with no prompt, since no
		// armor is owned.
		Assert.Equal("helmet2", Slot("head_equip").icon.spriteName);
		Assert.True(Slot("head_equip").max_icon.activeSelf);
		Assert.False(Slot("head_equip").prompt_icon.gameObject.activeSelf);

		Assert.Equal("weapon1", Slot("weapon_equip").icon.spriteName);
		Assert.False(Slot("weapon_equip").max_icon.activeSelf);
		Assert.True(Slot("weapon_equip").prompt_icon.gameObject.activeSelf);

		Assert.Equal("armor0", Slot("armor_equip").icon.spriteName);
		Assert.False(Slot("armor_equip").prompt_icon.gameObject.activeSelf);
	}

	[Fact]
	public void PutOnTheBestOwnedItemForAnEmptySlot()
	{
		CharInfoWin win = Start(new[] { Worn(12, 1, 1002, 3, 0) }, new[] { Spare(31, 4001, 1), Spare(32, 4002, 1) },
			Reply(GAME_MSG.GAMECMD_EQUIP_EQUIPMENT, new STC_GAMECMD_EQUIP_EQUIPMENT_T()));
		OperateEquipPanel panel = win.operate_equip_panel;

		TestGame.Run("click " + WIN + "/weapon_equip");
		// The weapon slot is empty, so only the offered item is shown and the button reads Put on.
		Assert.False(panel.self_equip_obj.activeSelf);
		// Of the two spare weapons, 4002 is offered over 4001.
		Assert.Equal("Dragon Blade", panel.another_equip_name.text);
		Assert.Equal("Put on", ButtonText(panel));

		TestGame.Run("click " + WIN + "/equip_panel/operate_btn");
		// The offered item's ID, 32, goes in the request.
		Assert.Equal(32ul, TestGame.Sent<CTS_GAMECMD_EQUIP_EQUIPMENT_T>(GAME_MSG.GAMECMD_EQUIP_EQUIPMENT).nEquipID3);
		Assert.True(TestGame.RunUntil(() => Slot("weapon_equip").icon.spriteName == "weapon2"));
		// Once applied, 32 leaves the spare map and 31 stays; the panel closes.
		Assert.False(ItemsManager.EquipMap.Contains(32ul));
		Assert.True(ItemsManager.EquipMap.Contains(31ul));
		Assert.False(win.equip_panel.activeSelf);
	}

	[Fact]
	public void SwapForABetterItemPutsTheOldOneBack()
	{
		CharInfoWin win = Start(new[] { Worn(11, 1, 1001, 1, 30) }, new[] { Spare(23, 1002, 1) },
			Reply(GAME_MSG.GAMECMD_EQUIP_EQUIPMENT, new STC_GAMECMD_EQUIP_EQUIPMENT_T()));
		OperateEquipPanel panel = win.operate_equip_panel;

		TestGame.Run("click " + WIN + "/head_equip");
		Assert.Equal("Leather Cap", panel.self_equip_name.text);
		// 1002 is offered over the worn 1001, so the button reads Swap.
		Assert.Equal("Iron Helm", panel.another_equip_name.text);
		Assert.Equal("Swap", ButtonText(panel));

		TestGame.Run("click " + WIN + "/equip_panel/operate_btn");
		Assert.Equal(23ul, TestGame.Sent<CTS_GAMECMD_EQUIP_EQUIPMENT_T>(GAME_MSG.GAMECMD_EQUIP_EQUIPMENT).nEquipID3);
		Assert.True(TestGame.RunUntil(() => Slot("head_equip").icon.spriteName == "helmet2"));
		// The old cap goes back to EquipMap with its excel ID and its 30 exp.
		EquipUnit old = (EquipUnit)ItemsManager.EquipMap[11ul];
		Assert.Equal(1001u, old.nExcelID2);
		Assert.Equal(30u, old.nExp4);
	}

	[Fact]
	public void MergePickedItemsIntoTheWornOne()
	{
		STC_GAMECMD_FUSE_EQUIPMENT_T fused = new STC_GAMECMD_FUSE_EQUIPMENT_T();
		// The reply sets item 11 to exp 60 and lists the two consumed IDs.
		fused.nEquipID2 = 11; fused.nLevel3 = 1; fused.nExp4 = 60; fused.nNum5 = 2;
		fused.EquipArray6 = new ulong[] { 22, 21 };
		CharInfoWin win = Start(new[] { Worn(11, 1, 1001, 1, 30) }, new[] { Spare(21, 1001, 1), Spare(22, 1001, 2) },
			Reply(GAME_MSG.GAMECMD_FUSE_EQUIPMENT, fused));
		OperateEquipPanel panel = win.operate_equip_panel;

		TestGame.Run("click " + WIN + "/head_equip");
		Assert.Equal("Merge", ButtonText(panel));
		// Current exp over what the next level needs.
		Assert.Equal("30/100", panel.self_exp_label.text);
		Assert.Equal("Lv.1->Lv.2", panel.self_equip_upgrade_title.text);

		// nothing picked yet: a warning, no request
		TestGame.Run("click " + WIN + "/equip_panel/operate_btn");
		Assert.Contains("Choose the equipment", TestGame.Run("show WarnWin"));
		Assert.Empty(TestGame.Requests(GAME_MSG.GAMECMD_FUSE_EQUIPMENT));

		// rows in EquipCompare order: the level-2 cap (20 exp) first
		string grid = WIN + "/equip_panel/synth_equip_grid/";
		TestGame.Run("click " + grid + "item01");
		// Clicking item01, the level-1 cap, adds 10; then item00 adds 20, for 30 in total.
		Assert.Equal("Merge experience: +10", panel.total_synth_exp_label.text);
		TestGame.Run("click " + grid + "item00");
		Assert.Equal("Merge experience: +30", panel.total_synth_exp_label.text);

		TestGame.Run("click " + WIN + "/equip_panel/operate_btn");
		CTS_GAMECMD_FUSE_EQUIPMENT_T sent = TestGame.Sent<CTS_GAMECMD_FUSE_EQUIPMENT_T>(GAME_MSG.GAMECMD_FUSE_EQUIPMENT);
		Assert.Equal(11ul, sent.nEquipID3);
		// IDs are sent in grid order, 22 then 21, not in click order.
		Assert.Equal(new ulong[] { 22, 21 }, sent.EquipArray5);

		// 30 + 30 = 60 once applied. Both spares are consumed, so the grid shows its no-equipment
		// text.
		Assert.True(TestGame.RunUntil(() => panel.self_exp_label.text == "60/100"));
		Assert.Equal(0, ItemsManager.EquipMap.Count);
		Assert.Equal("No equipment of this kind", panel.no_equip_label.text);
	}

	[Fact]
	public void MaxLevelItemWithNoBetterOneDisablesTheButton()
	{
		CharInfoWin win = Start(new[] { Worn(12, 1, 1002, 3, 0) }, new[] { Spare(21, 1001, 1), Spare(31, 4001, 1) });
		OperateEquipPanel panel = win.operate_equip_panel;

		TestGame.Run("click " + WIN + "/head_equip");
		// Level 3 is the top for 1002, and no better head item is owned (21 is 1001 at level 1),
		// so both the collider and the sprite show the button disabled.
		Assert.Equal("Max level: Lv.3", panel.max_level_label.text);
		Assert.False(panel.operate_btn.collider.enabled);
		Assert.Equal("button_disable", panel.operate_btn.GetComponent<UIImageButton>().target.spriteName);

		// the next slot's offer shows the button usable again
		TestGame.Run("click " + WIN + "/weapon_equip");
		Assert.True(panel.operate_btn.collider.enabled);
		Assert.Equal("button1", panel.operate_btn.GetComponent<UIImageButton>().target.spriteName);
	}

	[Fact]
	public void FailedPutOnWarnsAndKeepsTheSlot()
	{
		STC_GAMECMD_EQUIP_EQUIPMENT_T failed = new STC_GAMECMD_EQUIP_EQUIPMENT_T();
		// RST_NO_EQUIP makes the reply a failure.
		failed.nRst1 = (int)STC_GAMECMD_EQUIP_EQUIPMENT_T.enum_rst.RST_NO_EQUIP;
		Start(new[] { Worn(12, 1, 1002, 3, 0) }, new[] { Spare(31, 4001, 1) }, Reply(GAME_MSG.GAMECMD_EQUIP_EQUIPMENT, failed));

		TestGame.Run("click " + WIN + "/weapon_equip");
		TestGame.Run("click " + WIN + "/equip_panel/operate_btn");
		Assert.True(TestGame.RunUntil(() => GameObject.Find("WarnWin") != null));
		// After the warning, the slot still shows its empty picture and item 31 stays in the spare
		// map.
		Assert.Equal("weapon0", Slot("weapon_equip").icon.spriteName);
		Assert.True(ItemsManager.EquipMap.Contains(31ul));
	}
}
