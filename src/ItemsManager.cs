/*
 * Keeps a map of items by excel id; the item-list reply that Start requests rebuilds it whole, and
 * AddItem and SubItem change it locally. The file also holds the static spare-equipment table that
 * EquipManager fills and GetTopEquip searches by slot.
 */
using System.Collections.Generic;
using GAMECMD;
using UnityEngine;

/// <summary>
/// The player's items by excel id, filled from the item-list reply and kept as items are used or
/// given back.
/// </summary>
public class ItemsManager : MonoBehaviour
{
	public static ItemsManager instance 
	{ 
		get {
			if (mInst == null)
			{
				mInst = FindObjectOfType(typeof(ItemsManager)) as ItemsManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("ItemsManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<ItemsManager>();
				}
			}
			return mInst;
		}
	}
	private static ItemsManager mInst = null;

	Dictionary<uint, ItemUnit> item_map = new Dictionary<uint, ItemUnit>();

	void Start()
	{
		ReqItemList();
	}

	public void ReqItemList()
	{
		CTS_GAMECMD_GET_ITEM_T req = new CTS_GAMECMD_GET_ITEM_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_ITEM;
		TcpMsger.SendLogicData<CTS_GAMECMD_GET_ITEM_T>(req);
	}

	public void ReqItemListRst(byte[] buff)
	{
		STC_GAMECMD_GET_ITEM_T rst = DataConvert.ByteToStruct<STC_GAMECMD_GET_ITEM_T>(buff);
		if (rst.nRst1 != (int)STC_GAMECMD_GET_ITEM_T.enum_rst.RST_OK)
			return;
		byte[] data = U3dCmn.GetBodyAfter<STC_GAMECMD_GET_ITEM_T>(buff);
		item_map.Clear();
		foreach (ItemUnit unit in DataConvert.ByteToStructArray<ItemUnit>(data, rst.nNum2))
			item_map[unit.nExcelID1] = unit;
	}

	public ItemUnit GetItem(uint excel_id)
	{
		ItemUnit unit;
		// An unknown id yields a zeroed unit carrying only that id, so AddItem can start from 0
		// without a special case.
		if (!item_map.TryGetValue(excel_id, out unit))
			unit.nExcelID1 = excel_id;
		return unit;
	}

	public void AddItem(uint excel_id, uint num)
	{
		ItemUnit unit = GetItem(excel_id);
		unit.nNum2 += num;
		item_map[excel_id] = unit;
	}

	public void SubItem(uint excel_id, uint num)
	{
		ItemUnit unit = GetItem(excel_id);
		// Clamps at 0 instead of wrapping the uint: 5 held minus 8 leaves 0, and 5 minus 3 leaves
		// 2.
		unit.nNum2 = unit.nNum2 > num ? unit.nNum2 - num : 0;
		item_map[excel_id] = unit;
	}

	#region equipment
	/// <summary>
	/// Static, so it is shared with EquipManager, which fills it and moves entries in and out.
	/// </summary>
	public static System.Collections.Hashtable EquipMap = new System.Collections.Hashtable();	// equipment id -> EquipUnit: the spare items

	// The spare item of the slot that EquipCompare puts first (best quality); top_quality 0 when there is none
	public EquipUnit GetTopEquip(uint slot, ref uint top_quality)
	{
		System.Collections.ArrayList keys = new System.Collections.ArrayList(EquipMap.Keys);
		// Scans the spare items in the order EquipCompare gives and returns the first one whose
		// table row is for the slot.
		keys.Sort(new EquipCompare());
		top_quality = 0;
		foreach (object key in keys)
		{
			EquipUnit unit = (EquipUnit)EquipMap[key];
			EquipInfo info = U3dCmn.GetEquipInfo(unit.nExcelID2, unit.nLevel3);
			if (info.Slot == slot)
			{
				top_quality = info.Quality;
				return unit;
			}
		}
		// With no match, the result is a default unit and top_quality stays 0.
		return new EquipUnit();
	}
	#endregion
}
