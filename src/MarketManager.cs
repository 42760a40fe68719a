/*
 * Keeps the market board's current page, the free caravan count and the caravans in transit.
 * GetTradeResourceData stores its query in last_browse before sending it. Every trade reply,
 * cancel reply and successful offer reply sends that same query again, so the board returns to the
 * page last viewed. Browse and trading replies replace their data wholesale.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GAMECMD;
using UnityEngine;

/// <summary>
/// The resource market: the trade board's page of offers, the player's caravans on the road, and
/// the requests to trade, cancel or post an offer. Each reply updates the lists and MarketWin.
/// </summary>
public class MarketManager : MonoBehaviour
{
	public static MarketManager Instance 
	{ 
		get {
            if (mInst == null)
			{
				// Reuses an instance already in the scene, otherwise creates one that survives
				// scene loads.
				mInst = FindObjectOfType(typeof(MarketManager)) as MarketManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("MarketManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<MarketManager>();
				}
			}
			return mInst;
        }
    }
    private static MarketManager mInst = null;

	public uint left_caravan_num;					// 空闲商队 (the server's "tools")
	/// <summary>
	/// Computed on every read from the current market building level, so it follows level changes
	/// without being stored.
	/// </summary>
	public MarketInfo now_market_info				// the market level's caravans and load
	{
		get { return U3dCmn.GetMarketInfo(BuildingManager.MarketLevel); }
	}
	/// <summary>
	/// Replaced by a new list on each browse reply, so a reference kept from an earlier page still
	/// holds the old offers.
	/// </summary>
	public List<MarketResourceDeal_Browse> resource_deal_list = new List<MarketResourceDeal_Browse>();
	public uint ressource_deal_total_num;			// offers in all pages
	public Hashtable resource_trading_map = new Hashtable();	// event id -> ResourceTradingData
	/// <summary>
	/// GetTradeResourceData must run first so that the later refreshes repeat a real query.
	/// </summary>
	CTS_GAMECMD_MARKET_RESOURCE_BROWSE_T last_browse;	// asked again after a trade, cancel or new offer

	// 浏览挂单: page counts from 0; only_self 1 lists the player's own offers
	public void GetTradeResourceData(uint offer_type, uint require_type, uint page, uint page_size, uint only_self)
	{
		// The fields are written into the stored query rather than a local one, so later refreshes
		// repeat exactly this page and filter.
		last_browse.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		last_browse.nGameCmd2 = (uint)GAME_MSG.GAMECMD_MARKET_RESOURCE_BROWSE;
		last_browse.nOfferResType3 = offer_type;
		last_browse.nRequireResType4 = require_type;
		last_browse.nPage5 = page;
		last_browse.nPageSize6 = page_size;
		last_browse.bSelf7 = (byte)only_self;
		TcpMsger.SendLogicData<CTS_GAMECMD_MARKET_RESOURCE_BROWSE_T>(last_browse);
	}

	public void GetTradeResourceDataRst(byte[] buff)
	{
		STC_GAMECMD_MARKET_RESOURCE_BROWSE_T rst = DataConvert.ByteToStruct<STC_GAMECMD_MARKET_RESOURCE_BROWSE_T>(buff);
		// A failed browse leaves the list, the totals and the caravan count as they were.
		if (rst.nRst1 != (int)STC_GAMECMD_MARKET_RESOURCE_BROWSE_T.enum_rst.RST_OK)
			return;
		left_caravan_num = rst.nLeftToolNum2;
		ressource_deal_total_num = rst.nTotalNum3;
		// The body after the head holds the nNum4 offers of this page, while nTotalNum3 counts the
		// offers in all pages.
		resource_deal_list = new List<MarketResourceDeal_Browse>(DataConvert.ByteToStructArray<MarketResourceDeal_Browse>(U3dCmn.GetBodyAfter<STC_GAMECMD_MARKET_RESOURCE_BROWSE_T>(buff), rst.nNum4));
		U3dCmn.SendMessage("Market/MarketWin", "RefreshData");
	}

	// 我的资源交易: the caravans on the road
	public void GetResourceTradingData()
	{
		CTS_GAMECMD_MARKET_RESOURCE_GET_TRADE_T req = new CTS_GAMECMD_MARKET_RESOURCE_GET_TRADE_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_MARKET_RESOURCE_GET_TRADE;
		TcpMsger.SendLogicData<CTS_GAMECMD_MARKET_RESOURCE_GET_TRADE_T>(req);
	}

	public void GetResourceTradingDataRst(byte[] buff)
	{
		STC_GAMECMD_MARKET_RESOURCE_GET_TRADE_T rst = DataConvert.ByteToStruct<STC_GAMECMD_MARKET_RESOURCE_GET_TRADE_T>(buff);
		if (rst.nRst1 != (int)STC_GAMECMD_MARKET_RESOURCE_GET_TRADE_T.enum_rst.RST_OK)
			return;
		// The trading map is rebuilt whole, so caravans missing from the reply drop out.
		resource_trading_map.Clear();
		foreach (MarketResourceTrade trade in DataConvert.ByteToStructArray<MarketResourceTrade>(U3dCmn.GetBodyAfter<STC_GAMECMD_MARKET_RESOURCE_GET_TRADE_T>(buff), rst.nNum2))
		{
			ResourceTradingData data = new ResourceTradingData();
			data.EventID = trade.nEventID1;
			data.FromMarchType = trade.nMarchType4;
			data.ResType = trade.nResType6;
			data.ResNum = trade.nResNum7;
			data.ObjResType = trade.nObjResType12;
			data.ObjResNum = trade.nObjResNum13;
			// Turns the time left into a fixed end point: a current value of 1000 plus 300 left
			// gives 1300, comparable with DateTimeToInt of a later moment.
			data.EndTime = DataConvert.DateTimeToInt(DateTime.Now) + (int)trade.nLeftTime8;
			resource_trading_map[trade.nEventID1] = data;
		}
		U3dCmn.SendMessage("Market/MarketWin", "RefreshData");
	}

	// 接受挂单
	public void TradeResource(ulong event_id)
	{
		CTS_GAMECMD_MARKET_RESOURCE_TRADE_T req = new CTS_GAMECMD_MARKET_RESOURCE_TRADE_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_MARKET_RESOURCE_TRADE;
		req.nEventID3 = event_id;
		TcpMsger.SendLogicData<CTS_GAMECMD_MARKET_RESOURCE_TRADE_T>(req);
		// Only the trade request registers with LoadingManager; cancel and add do not.
		LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_MARKET_RESOURCE_TRADE);
	}

	public void TradeResourceRst(byte[] buff)
	{
		STC_GAMECMD_MARKET_RESOURCE_TRADE_T rst = DataConvert.ByteToStruct<STC_GAMECMD_MARKET_RESOURCE_TRADE_T>(buff);
		// Either result is shown, and the failure template receives the result code as its
		// argument.
		if (rst.nRst1 == (int)STC_GAMECMD_MARKET_RESOURCE_TRADE_T.enum_rst.RST_OK)
			U3dCmn.ShowPromptWindow(true, U3dCmn.GetWarnErrTipFromMB(1604));
		else
			U3dCmn.ShowWarnWindow(string.Format(U3dCmn.GetWarnErrTipFromMB(1603), rst.nRst1));
		// Sent on any result, so the page reflects the board after the attempt.
		TcpMsger.SendLogicData<CTS_GAMECMD_MARKET_RESOURCE_BROWSE_T>(last_browse);
	}

	// 取消自己的挂单
	public void CancelResourceDeal(ulong event_id)
	{
		CTS_GAMECMD_MARKET_RESOURCE_CANCEL_DEAL_T req = new CTS_GAMECMD_MARKET_RESOURCE_CANCEL_DEAL_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_MARKET_RESOURCE_CANCEL_DEAL;
		req.nEventID3 = event_id;
		TcpMsger.SendLogicData<CTS_GAMECMD_MARKET_RESOURCE_CANCEL_DEAL_T>(req);
	}

	public void CancelResourceDealRst(byte[] buff)
	{
		STC_GAMECMD_MARKET_RESOURCE_CANCEL_DEAL_T rst = DataConvert.ByteToStruct<STC_GAMECMD_MARKET_RESOURCE_CANCEL_DEAL_T>(buff);
		// Only failure is shown; a success appears in the refreshed board.
		if (rst.nRst1 != (int)STC_GAMECMD_MARKET_RESOURCE_CANCEL_DEAL_T.enum_rst.RST_OK)
			U3dCmn.ShowWarnWindow(string.Format(U3dCmn.GetWarnErrTipFromMB(1607), rst.nRst1));
		TcpMsger.SendLogicData<CTS_GAMECMD_MARKET_RESOURCE_BROWSE_T>(last_browse);
	}

	// 上架: called by MarketOfferWin
	public void AddResourceDeal(uint res_type, uint res_num, uint require_type, uint require_num)
	{
		CTS_GAMECMD_MARKET_RESOURCE_ADD_DEAL_T req = new CTS_GAMECMD_MARKET_RESOURCE_ADD_DEAL_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_MARKET_RESOURCE_ADD_DEAL;
		req.nResType3 = res_type;
		req.nResNum4 = res_num;
		req.nRequireResType5 = require_type;
		req.nRequireResNum6 = require_num;
		TcpMsger.SendLogicData<CTS_GAMECMD_MARKET_RESOURCE_ADD_DEAL_T>(req);
	}

	public void AddResourceDealRst(byte[] buff)
	{
		STC_GAMECMD_MARKET_RESOURCE_ADD_DEAL_T rst = DataConvert.ByteToStruct<STC_GAMECMD_MARKET_RESOURCE_ADD_DEAL_T>(buff);
		if (rst.nRst1 != (int)STC_GAMECMD_MARKET_RESOURCE_ADD_DEAL_T.enum_rst.RST_OK)
		{
			U3dCmn.ShowWarnWindow(string.Format(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.MAKE_OFFER_FAILED), rst.nRst1));
			// Returning here leaves MarketOfferWin open and skips the refresh.
			return;
		}
		// On success the offer window closes before the board is asked again with the last query.
		U3dCmn.SendMessage("Market/MarketOfferWin", "DismissPanel");
		TcpMsger.SendLogicData<CTS_GAMECMD_MARKET_RESOURCE_BROWSE_T>(last_browse);
	}
}
