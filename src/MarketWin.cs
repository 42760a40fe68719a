/*
 * Drives the market building window with three radio tabs: building details, a paged list of
 * resource offers, and the caravan list. OpenWindow creates it and InitialData stores the
 * building. The next Update then calls ChangePanel, which builds whichever tab is ticked. The
 * trade and caravan tabs only send requests through MarketManager; RefreshData later rebuilds
 * their lists from MarketManager's fields. While the detail tab is shown, the static building
 * callbacks point at this window, and DismissPanel clears them and the player-data subscription
 * before destroying it.
 */
using UnityEngine;
using System.Collections;
using CMNCMD;
using NGUI;
using GAMECMD;

public class MarketWin : MonoBehaviour 
{
	/// <summary>
	/// Page size sent with every offer request, and also used by GetPageNum to count pages.
	/// </summary>
	public const int		item_num_max = 10;		//每页显示的条目
	public UILabel			title_label;			//大标签
	public UICheckbox		detail_tab;				//详细页checkbbox.
	public UICheckbox		trade_tab;				//交易页checkbox
	public UICheckbox		caravan_tab;			//商队页checkbox
	public GameObject		buidling_obj;			//建筑展示物体
	public BuildingInfoPanel building_info_panel;	//建筑详情
	/// <summary>
	/// Building shown by the window. InitialData sets it, and BuildFinish updates its level and
	/// state in place.
	/// </summary>
	private BuildingManager.BuildingStateInfo now_unit; //当前建筑数据
	public GameObject		trade_obj;				//资源交易物体
	public GameObject		trade_item;				//交易条目
	public UIDraggablePanel trade_panel;			//拖拉panel
	public UIGrid			trade_grid;				//交易列表
	public RESOURCE_TYPE	offering_res_type;		//当前提供的资源类型
	public UILabel			offering_res_label;		//当前提供资源标签
	public GameObject		offering_obj;			//选择提供资源物体
	public RESOURCE_TYPE	lookingfor_res_type;	//当前需要的资源类型
	public UILabel			lookingfor_res_label;	//当前需要资源标签
	public GameObject		lookingfor_obj;			//选择需要资源物体
	public UICheckbox		check_my_offer;			//查看自己挂单checkbox
	public UILabel			total_capacity_label;	//总容量标签
	public UILabel			caravan_label;			//商队数量标签
	public GameObject		caravan_obj;			//商队物体
	public GameObject		caravan_item;			//商队条目
	public UIGrid			caravan_grid;			//商队条目列表
	public GameObject		resource_obj;
	
	public UILabel			food_label;
	public UILabel			wood_label;
	public UILabel			ore_label;
	public UILabel			gold_label;
	public UILabel			diamond_label;
	
	public UILabel			page_num;				//挂单页数
	
	
	/// <summary>
	/// One-based page of the offer list. It is converted to a zero-based index in each request.
	/// </summary>
	private int 				now_page_num;
	
	/// <summary>
	/// true means the menu is closed and the next PopOffering opens it. Every open or select flips
	/// it.
	/// </summary>
	private bool				pop_offer = true;		//弹开资源菜单
	private bool				pop_lookingfor = true;
	
	/// <summary>
	/// Set by InitialData and consumed by the next Update, which then calls ChangePanel once.
	/// </summary>
	private bool				initial_ui;
	// Use this for initialization
	void Awake()
	{
		// Scale comes from the device type; other device types keep the prefab's scale.
		if (U3dCmn.GetDeviceType() == DEVICE_TYPE.IPHONE) 
		{
			transform.localScale = CommonData.iphonescale;
		}
		else if (U3dCmn.GetDeviceType() == DEVICE_TYPE.IPAD) 
		{
			transform.localScale = CommonData.ipadscale;
		}
		trade_obj.SetActive(false);
		caravan_obj.SetActive(false);
		buidling_obj.SetActive(false);
		// What the prefab wires: the tabs are one group, each hiding its panel and rebuilding when
		// ticked ("my offers" too); the resource menus' items pick a filter; the detail panel's script.
		building_info_panel = buidling_obj.GetComponent<BuildingInfoPanel>();
		detail_tab.radioButtonRoot = trade_tab.radioButtonRoot = caravan_tab.radioButtonRoot = transform;
		detail_tab.onStateChange = delegate(bool state) { buidling_obj.SetActive(false); if (state) ChangePanel(); };
		trade_tab.onStateChange = delegate(bool state) { trade_obj.SetActive(false); if (state) ChangePanel(); };
		caravan_tab.onStateChange = delegate(bool state) { caravan_obj.SetActive(false); if (state) ChangePanel(); };
		check_my_offer.onStateChange = delegate(bool state) { ChangePanel(); };
		// Each name must match a child under both menu objects, because Find would otherwise
		// return null. The clicked object's name is later turned into the filter by
		// U3dCmn.GetResType.
		foreach (string res in new string[] { "All", "Food", "Wood", "Ore", "Gold" })
		{
			UIEventListener.Get(offering_obj.transform.Find(res).gameObject).onClick = SelectOffering;
			UIEventListener.Get(lookingfor_obj.transform.Find(res).gameObject).onClick = SelectLookingFor;
		}
		// The detail tab starts ticked, so the first ChangePanel after InitialData shows the
		// building details.
		detail_tab.isChecked = true;
	}
	
	void Start()
	{
		PlayerInfoManager.instance.RefreshPlayerDataCallBack += RefreshTopRes;
	}
	
	// Update is called once per frame
	void Update()
	{
		if (initial_ui == true)
		{
			ChangePanel();
			initial_ui = false;
		}
	}
	
	#region 打开界面
	/// <summary>
	/// Places the window at a new depth from CommonData.GetDepth; DismissPanel returns it with
	/// SubDepth. The caller must call InitialData on the result before anything is shown.
	/// </summary>
	public static GameObject OpenWindow()
	{
		GameObject obj = U3dCmn.GetObjFromPrefab("Market/MarketWin");
		if (obj != null)
		{
			obj.transform.localPosition = new Vector3(0,0,CommonData.GetDepth());
		}
		return obj;
	}
	#endregion
	
	#region 删除窗口
	/// <summary>
	/// The static callbacks are cleared so they no longer reach this window once it is destroyed.
	/// </summary>
	void DismissPanel()
	{
		BuildingManager.BuildFinishCallBack = null;
		BuildingInfoPanel.UpgradeCallBack        	= null;
		BuildingInfoPanel.InstantUpgradeCallBack 	= null;
		BuildingInfoPanel.CancelsUpgradeCallBack       = null;
		BuildingInfoPanel.SpeedUpCallBack      = null;
		
		PlayerInfoManager.instance.RefreshPlayerDataCallBack -= RefreshTopRes;
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}
	#endregion
	
	#region 初始化数据
	public void InitialData(BuildingManager.BuildingStateInfo unit)
	{
		now_unit = unit;
		initial_ui = true;
	}
	#endregion
	
	#region 切换panel
	/// <summary>
	/// Rebuilds the ticked tab and always refreshes the title with the building level and the top
	/// resource labels.
	/// </summary>
	private void ChangePanel()
	{	
		title_label.text = string.Format(U3dCmn.GetWarnErrTipFromMB((int)MB_TEXT.MARKET_TITLE),now_unit.Level);
		if (detail_tab.isChecked == true) //详细界面
		{	
			resource_obj.SetActive(true);
			buidling_obj.SetActive(true);
			BuildingManager.BuildFinishCallBack = BuildFinish;
			BuildingInfoPanel.UpgradeCallBack        	= UpgradeBuilding;
			BuildingInfoPanel.InstantUpgradeCallBack 	= InstantUpgradeBuilding;
			BuildingInfoPanel.CancelsUpgradeCallBack       = CancelUpgrade;
			BuildingInfoPanel.SpeedUpCallBack      = SpeedUp;
			building_info_panel.InitialBuildingData(now_unit);
		}
		else if (trade_tab.isChecked == true)//交易界面
		{
			resource_obj.SetActive(true);
			offering_obj.SetActive(false);
			lookingfor_obj.SetActive(false);
			// Opening the trade tab closes both menus, resets the filters to ALL and returns to
			// page 1. It then hides the list until RefreshData shows it with the new results.
			pop_offer = true;
			pop_lookingfor = true;
			offering_res_type = RESOURCE_TYPE.ALL;
			lookingfor_res_type = RESOURCE_TYPE.ALL;
			RefreshSelectRes();
			now_page_num = 1;
			trade_obj.gameObject.SetActive(false);
			GetResourceDealData();
		}
		else if (caravan_tab.isChecked == true)//商队界面
		{
			// The request is sent and the list is hidden; RefreshData shows the caravans once
			// MarketManager holds them.
			GetTradingData();

			caravan_obj.gameObject.SetActive(false);
		}
		RefreshTopRes();
	}
	#endregion
	
	#region 获取左侧资源交易数据
	private void GetResourceDealData()
	{
		if (check_my_offer.isChecked == true)
		{
			// The last argument is 1 when only the player's own offers are wanted and 0 otherwise.
			// Page 3 is sent as index 2, with 10 entries per page.
			MarketManager.Instance.GetTradeResourceData((uint)offering_res_type, (uint)lookingfor_res_type, (uint)(now_page_num - 1), item_num_max,    1);
		}
		else
		{
			MarketManager.Instance.GetTradeResourceData((uint)offering_res_type, (uint)lookingfor_res_type, (uint)(now_page_num - 1), item_num_max,    0);
		}
	}
	#endregion
	
	#region 获取右侧贸易数据
	private void GetTradingData()
	{
		MarketManager.Instance.GetResourceTradingData();
	}
	#endregion
	
	#region 刷新数据
	public void RefreshData()
	{
		if (trade_tab.isChecked == true)
		{
			// Free capacity is the remaining caravans times the capacity per caravan, and the
			// total uses all caravans. For example, 2 left of 3 at 5000 each gives 10000/15000.
			// The text turns yellow when nothing is free.
			uint now_caravan_capacity = MarketManager.Instance.left_caravan_num * MarketManager.Instance.now_market_info.Capacity;
			uint all_caravan_capacity = MarketManager.Instance.now_market_info.Capacity * MarketManager.Instance.now_market_info.CaravanNum;

			if (now_caravan_capacity == 0)
			{
				total_capacity_label.text = "[FFFF00]" + U3dCmn.GetNumStr(now_caravan_capacity) + "/" + U3dCmn.GetNumStr(all_caravan_capacity) + "[-]";
			}
			else
			{
				total_capacity_label.text = U3dCmn.GetNumStr(now_caravan_capacity) + "/" +  U3dCmn.GetNumStr(all_caravan_capacity);
			}
			
			if (MarketManager.Instance.left_caravan_num == 0)
			{
				caravan_label.text = "[FFFF00]" + MarketManager.Instance.left_caravan_num + "/" + MarketManager.Instance.now_market_info.CaravanNum + "[-]";
			}
			else
			{
				caravan_label.text = MarketManager.Instance.left_caravan_num + "/" + MarketManager.Instance.now_market_info.CaravanNum;
			}
			
			// Old rows are deleted before new ones are added, so the grid holds exactly the
			// current page.
			U3dCmn.DeleteChildObj(trade_grid.gameObject);
			trade_obj.SetActive(true);
			for (int i = 0, max = MarketManager.Instance.resource_deal_list.Count; i < max; i++)
			{	
				// Two-digit padded names keep item09 before item10 when the names are compared in
				// order.
				string name = string.Format("item{0:D2}",i);
				GameObject ui_item = NGUITools.AddChild(trade_grid.gameObject,trade_item);
				ui_item.name = name;
				ui_item.GetComponent<ResourceTradeItem>().InitialData(MarketManager.Instance.resource_deal_list[i]); 
			}
			trade_grid.Reposition();
			page_num.text = now_page_num + "/" + GetPageNum((int)MarketManager.Instance.ressource_deal_total_num);
			
		}
		else if (caravan_tab.isChecked == true)
		{
			U3dCmn.DeleteChildObj(caravan_grid.gameObject);
			caravan_obj.SetActive(true);

			// Trades are shown in ascending key order. Only those with a non-zero FromMarchType
			// get a row, and shown_num keeps the row names contiguous across skipped entries.
			ArrayList rsKeys = new ArrayList(MarketManager.Instance.resource_trading_map.Keys); 
			rsKeys.Sort();                                        //升序排序
			
			int shown_num = 0;
			for (int i = 0, max = rsKeys.Count; i < max; i++)
			{
				ResourceTradingData info = (ResourceTradingData)MarketManager.Instance.resource_trading_map[rsKeys[i]];
				if (info.FromMarchType != 0)
				{
					string name = string.Format("item{0:D2}",shown_num);
					GameObject ui_item = NGUITools.AddChild(caravan_grid.gameObject,caravan_item);
					ui_item.name = name;
					ui_item.GetComponent<CaravanItem>().InitialData(info);
					shown_num++;
				}
			}
			caravan_grid.Reposition();
		}
	}
	#endregion
	
	#region 打开新挂单界面
	private void OpenNewOfferWin()
	{
		// A new offer needs at least one free caravan; otherwise a warning is shown and no window
		// opens.
		if (MarketManager.Instance.left_caravan_num <= 0)
		{
			U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB((int)MB_TEXT.NOT_ENOUGH_CARAVAN));
			return;
		}
		MarketOfferWin.OpenWindow();
	}
	#endregion
	
	#region 升级建筑回调
	
	private void UpgradeBuilding()
	{
		BuildingManager.instance.ReqBuild(now_unit.ExcelID, now_unit.AutoID);
		
		// The window closes right after the upgrade request is sent.
		DismissPanel();
	}
	#endregion
	
	#region 立即完成回调
	private void InstantUpgradeBuilding()
	{
		// The window stays open here; BuildFinish brings the displayed level up to date when the
		// server reports completion.
		BuildingManager.instance.ReqInstantBuild(now_unit.ExcelID, now_unit.AutoID);
	}
	#endregion
	
	/// <summary>建筑升级完成回调
	/// </summary>
	public void BuildFinish(uint AutoID)
	{
		// Only the building shown here is updated. Its state is cleared, its level goes up by one,
		// and the ticked tab is rebuilt.
		if (now_unit.AutoID == AutoID)
		{	
			now_unit.BuildState = 0;
			now_unit.Level++;
			ChangePanel();
		}
	}
	#region 取消建造回调
	private void CancelUpgrade()
	{
		string warn_str = U3dCmn.GetWarnErrTipFromMB((int)MB_TEXT.SURE_CANCEL_BUILDING);
		PopConfirmWin.instance.ShowPopWin(warn_str, SureCancelUpgrade);
	}
	
	private void SureCancelUpgrade(GameObject obj)
	{
		// Runs only after the confirmation popup is accepted. It sends the cancel for the
		// building's event and closes the window.
		BuildingManager.instance.CancelBuild(now_unit.EventID);
		DismissPanel();
	}
	#endregion
	
	#region 加速回调
	private void SpeedUp()
	{
		GameObject main = AccelerateWin.OpenWindow();
		
		if (main != null)
		{
			// Passes the build end time, total time and event id so the accelerate window can act
			// on this building's construction.
			main.GetComponent<AccelerateWin>().InitialData((uint)now_unit.BuildEndTime, (uint)now_unit.BuildTotalTime,now_unit.EventID, (uint)CMNCMD.enum_accelerate_type.building); 
		}
	}
	#endregion
	
	#region 刷新头部资源数据
	private void RefreshTopRes()
	{  
		diamond_label.text = CommonData.player_online_info.Diamond.ToString();
		food_label.text = U3dCmn.GetNumStr(CommonData.player_online_info.Food);
		wood_label.text = U3dCmn.GetNumStr(CommonData.player_online_info.Wood);
		ore_label.text = U3dCmn.GetNumStr(CommonData.player_online_info.Ore);
		gold_label.text = U3dCmn.GetNumStr(CommonData.player_online_info.Gold);
	}
	#endregion

	#region 左侧选择
	private void PopOffering()
	{
		if (pop_offer == true)
		{
			offering_obj.SetActive(true);
		}
		else
		{	
			offering_obj.SetActive(false);
		}
		
		pop_offer = !pop_offer;
	}
	
	private void SelectOffering(GameObject obj)
	{
		offering_obj.SetActive(false);
		// Flipping pop_offer back means the next PopOffering opens the menu again. The new filter
		// restarts the list at page 1.
		pop_offer = !pop_offer;
		offering_res_type = U3dCmn.GetResType(obj.name);
		RefreshSelectRes();
		now_page_num = 1;
		GetResourceDealData();
	}
	
	private void PopLookingFor()
	{
		if (pop_lookingfor == true)
		{
			lookingfor_obj.SetActive(true);
		}
		else
		{	
			lookingfor_obj.SetActive(false);
		}
		
		pop_lookingfor = !pop_lookingfor;
	}
	
	private void SelectLookingFor(GameObject obj)
	{
		lookingfor_obj.SetActive(false);
		// Same flow as SelectOffering, applied to the wanted resource filter.
		pop_lookingfor = !pop_lookingfor;
		lookingfor_res_type = U3dCmn.GetResType(obj.name);
		RefreshSelectRes();
		now_page_num = 1;
		GetResourceDealData();
	}
	
	private void RefreshSelectRes()
	{
		offering_res_label.text = U3dCmn.GetResName((uint)offering_res_type);
		lookingfor_res_label.text = U3dCmn.GetResName((uint)lookingfor_res_type);
	}
	#endregion

	#region 打开帮助
	private void OpenMarketHelp()
	{
		SettingWin.OpenMarket = true;
		SettingWin.OpenWindow();
	}
	
	private void ShowCavaranHelp()
	{
		U3dCmn.ShowWarnWindow(string.Format(U3dCmn.GetWarnErrTipFromMB((int)MB_TEXT.CARAVAN_NEXT_MARKET_LEVEL),U3dCmn.GetNextMarketLevelForCaravan(now_unit.Level, MarketManager.Instance.now_market_info.CaravanNum)));	
	}
	#endregion
	
	#region 左侧翻页
	private void NextPage()
	{
		// The page count comes from the last total reported by MarketManager. ResetPosition
		// scrolls the list back to its start for the newly requested page.
		if (now_page_num < GetPageNum((int)MarketManager.Instance.ressource_deal_total_num))
		{
			now_page_num++;
			GetResourceDealData();
			trade_panel.ResetPosition();
		}
	}
	
	private void PrevPage()
	{
		if (now_page_num > 1)
		{
			now_page_num--;
			GetResourceDealData();
			trade_panel.ResetPosition();
		}
	}
	
	/// <summary>
	/// Rounds up to whole pages and gives 1 for an empty list: 25 offers give (24/10)+1 = 3, 10
	/// give 1, and 0 give 1.
	/// </summary>
	private int GetPageNum(int num)
	{
		int page_num = 1;
		
		if (num > 0)
		{
			page_num = (num - 1)/item_num_max + 1;
		}
		
		return page_num;
	}
	#endregion
}
