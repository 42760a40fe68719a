/*
 * Opens the speed-up window for one building or research job, lists every speed-up item with the
 * count held, and sends either a diamond request or an item request for that job. The two static
 * reply handlers work without any window instance. On success they take off the diamonds or items,
 * pass the seconds saved to BuildingManager or TechnologyManager by job type, then close the
 * window by its prefab name. A diamond shortfall opens the recharge prompt instead. InitialData
 * must run before either button is used, since it stores the event id and type that both requests
 * send.
 */
using System;
using CMNCMD;
using GAMECMD;
using UnityEngine;

// 加速: speeds up a timed job with diamonds or items; its replies reach the job's manager
public class AccelerateWin : MonoBehaviour
{
	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("Items/AccelerateWin");
		if (go != null)
		{
			// The window takes the next z depth from CommonData, and DismissPanel gives that same
			// z back with SubDepth, so every opened window has to be closed through DismissPanel.
			go.transform.localPosition = new Vector3(0f, 0f, CommonData.GetDepth());
		}
		return go;
	}

	void DismissPanel()
	{
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}

	#region city
	// 钻石加速: a paid speed-up ends the job, so all the time it had left is saved
	public static void AccelerateRst(byte[] buff)
	{
		STC_GAMECMD_ACCELERATE_T rst = DataConvert.ByteToStruct<STC_GAMECMD_ACCELERATE_T>(buff);
		if (rst.nRst1 == (int)STC_GAMECMD_ACCELERATE_T.enum_rst.RST_OK)
		{
			PlayerInfoManager.instance.SubDiamonds(rst.nDiamond4);
			// A building job that is missing from BuildingTeMap gets no time update, though the
			// diamonds are still taken off above.
			if (rst.nType3 == (uint)enum_accelerate_type.building && BuildingManager.BuildingTeMap.Contains(rst.nEventID2))
			{
				BuildingTEUnit unit = (BuildingTEUnit)BuildingManager.BuildingTeMap[rst.nEventID2];
				// nLeftTime2 is used as an absolute end time: an end of 1000 with now at 940 saves
				// 60 seconds, and an end already past saves 0 rather than a negative value cast to
				// uint.
				int left = (int)unit.nLeftTime2 - DataConvert.DateTimeToInt(DateTime.Now);
				BuildingManager.instance.ProcessAcceRst(rst.nEventID2, (uint)(left > 0 ? left : 0));
			}
			else if (rst.nType3 == (uint)enum_accelerate_type.research)
			{
				// No remaining time is looked up for research; uint.MaxValue is passed as the
				// seconds saved.
				TechnologyManager.instance.ProcessAcceRst(rst.nEventID2, uint.MaxValue);
			}
			U3dCmn.SendMessage("Items/AccelerateWin", "DismissPanel", null);
		}
		else if (rst.nRst1 == (int)STC_GAMECMD_ACCELERATE_T.enum_rst.DIAMOND_NOT_ENOUGH)
		{
			U3dCmn.ShowRechargePromptWindow();
		}
	}

	// 道具加速: nTime6 is the seconds saved; an item bought first is paid in diamonds
	public static void UseItemAccelerateRst(byte[] buff)
	{
		STC_GAMECMD_USE_ITEM_ACCELERATE_T rst = DataConvert.ByteToStruct<STC_GAMECMD_USE_ITEM_ACCELERATE_T>(buff);
		if (rst.nRst1 == (int)STC_GAMECMD_USE_ITEM_ACCELERATE_T.enum_rst.RST_OK)
		{
			// When the item was bought, the stock is never touched; only an item already held is
			// subtracted.
			if (rst.bBuyFirst7 != 0)
			{
				PlayerInfoManager.instance.SubDiamonds(rst.nDiamond8);
			}
			else
			{
				ItemsManager.instance.SubItem(rst.nExcelID2, rst.nNum3);
			}
			if (rst.nTEType5 == (uint)enum_accelerate_type.building)
			{
				BuildingManager.instance.ProcessAcceRst(rst.nEventID4, rst.nTime6);
			}
			else if (rst.nTEType5 == (uint)enum_accelerate_type.research)
			{
				TechnologyManager.instance.ProcessAcceRst(rst.nEventID4, rst.nTime6);
			}
			U3dCmn.SendMessage("Items/AccelerateWin", "DismissPanel", null);
		}
		else if (rst.nRst1 == (int)STC_GAMECMD_USE_ITEM_ACCELERATE_T.enum_rst.RST_LACK_DIAMOND)
		{
			U3dCmn.ShowRechargePromptWindow();
		}
	}
	#endregion

	#region research
	public UILabel time_label;
	public UIGrid item_grid;
	public GameObject item_item;
	ulong event_id;
	uint acce_type;

	// end_time is absolute (DataConvert seconds); type is a CMNCMD.enum_accelerate_type. A row for
	// each speed-up item of the item table, with the number held
	public void InitialData(uint end_time, uint total_time, ulong event_id, uint type)
	{
		this.event_id = event_id;
		acce_type = type;
		// Shows the seconds from now to end_time: an end of 5000 with now at 4700 shows 300
		// seconds.
		time_label.text = U3dCmn.GetFullTimeStrFromSec((int)end_time - DataConvert.DateTimeToInt(DateTime.Now));
		foreach (ItemInfo info in CommonMB.ItemInfo_Map.Values)
		{
			// Only items with a speed-up time get a row.
			if (info.AccTime == 0)
				continue;
			uint excel_id = info.ExcelID;
			// A count of 0 makes that row's click buy the item first.
			uint num = ItemsManager.instance.GetItem(excel_id).nNum2;
			GameObject item_obj = NGUITools.AddChild(item_grid.gameObject, item_item);
			item_obj.name = "item" + excel_id;
			item_obj.GetComponent<UILabel>().text = info.Name + " x" + num;
			// excel_id and num are declared inside the loop body, so each row's delegate keeps its
			// own item and count.
			UIEventListener.Get(item_obj).onClick = delegate { UseItemAccelerate(excel_id, num == 0); };
		}
		// Lays out the rows once all are added; they follow the Hashtable's enumeration order,
		// which is not fixed.
		item_grid.Reposition();
	}

	// 道具加速: an item not held is bought first
	void UseItemAccelerate(uint excel_id, bool buy_first)
	{
		CTS_GAMECMD_USE_ITEM_ACCELERATE_T req = new CTS_GAMECMD_USE_ITEM_ACCELERATE_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_USE_ITEM_ACCELERATE;
		req.nExcelID3 = excel_id;
		// Each click spends exactly one item.
		req.nNum4 = 1;
		req.nEventID5 = event_id;
		req.nTEType6 = acce_type;
		req.bBuyFirst7 = (byte)(buy_first ? 1 : 0);
		TcpMsger.SendLogicData<CTS_GAMECMD_USE_ITEM_ACCELERATE_T>(req);
		LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_USE_ITEM_ACCELERATE);
	}

	// 钻石加速 button
	void DiamondAccelerate()
	{
		CTS_GAMECMD_ACCELERATE_T req = new CTS_GAMECMD_ACCELERATE_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_ACCELERATE;
		req.nEventID3 = event_id;
		req.nType4 = acce_type;
		TcpMsger.SendLogicData<CTS_GAMECMD_ACCELERATE_T>(req);
		LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_ACCELERATE);
	}
	#endregion
}
