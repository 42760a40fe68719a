/*
 * Shows one resource offer row in the market's trade list and handles its buttons. InitialData
 * fills the labels and chooses the row layout: the player's own offer gets a cancel button, while
 * others get an accept button that is disabled when free caravan capacity is too small. Accepting
 * checks the player's stock of the required resource before sending the trade, and cancelling asks
 * for confirmation first.
 */
using UnityEngine;
using NGUI;
using GAMECMD;
using CMNCMD;

public class ResourceTradeItem : MonoBehaviour 
{
	public UILabel		benefit_label;
	public UISprite		from_res_icon;
	public UILabel		from_res_label;
	public UISprite		to_res_icon;
	public UILabel		to_res_label;
	public UILabel		time_label;
	public UILabel		term_label;
	public UIImageButton accept_btn;
	public UIImageButton cancel_btn;	//非交易按钮
	/// <summary>
	/// Offer given to InitialData; the accept and cancel handlers use its event id.
	/// </summary>
	private MarketResourceDeal_Browse now_data;
	
	// Use this for initialization
	void Start() 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	#region 初始化数据
	public void InitialData(MarketResourceDeal_Browse data)
	{
		now_data = data;
		// Benefit is shown with one decimal place.
		benefit_label.text = U3dCmn.GetFloatStr(data.fBenefit8 ,1);
		from_res_icon.spriteName = U3dCmn.GetResIconName(data.nResType4);
		from_res_label.text = U3dCmn.GetNumStr(data.nResNum5).ToString();
		to_res_icon.spriteName = U3dCmn.GetResIconName(data.nRequireResType6);
		to_res_label.text = U3dCmn.GetNumStr(data.nRequireResNum7).ToString();
		
		// For the player's own offer, the time is shown as dashes, the term shows only the
		// required amount, and cancel replaces accept.
		if (data.nAccountID2 == CommonData.player_online_info.AccountID)		//自己的挂单
		{
			time_label.text = "------";
			term_label.text = U3dCmn.GetNumStr(data.nRequireResNum7);
			accept_btn.gameObject.SetActive(false);
			cancel_btn.gameObject.SetActive(true);
		}
		else 
		{
			time_label.text = U3dCmn.GetTimeStrFromSec((int)data.nTradeTime9);
			// The required amount is compared with free capacity, which is remaining caravans
			// times capacity per caravan. For example, 12000 needed against 2×5000 shows the
			// amount in red, and the collider is disabled so the button ignores clicks.
			uint capacity = MarketManager.Instance.left_caravan_num * MarketManager.Instance.now_market_info.Capacity; 
			 if (data.nRequireResNum7 > capacity)
			 {
			 	term_label.text = "[FF0000]" + U3dCmn.GetNumStr(data.nRequireResNum7) + "[-]" + "/" + U3dCmn.GetNumStr(capacity);
			 	accept_btn.collider.enabled = false;
			 	accept_btn.target.spriteName = "button7_active";
			 }
			 else 
			 {
			 	term_label.text = U3dCmn.GetNumStr(data.nRequireResNum7) + "/" + U3dCmn.GetNumStr(capacity);
			 	accept_btn.collider.enabled = true;
			 	accept_btn.target.spriteName = "button7";
			 }
			accept_btn.gameObject.SetActive(true);
			cancel_btn.gameObject.SetActive(false);
		}
	}
	#endregion
	
	#region 接受交易
	private void AcceptDeal()
	{	
		// Only food, wood, ore and gold are checked against the player's stock. A shortfall shows
		// a warning naming the resource, and the request is not sent.
		if (now_data.nRequireResType6 ==(uint)RESOURCE_TYPE.FOOD)
		{
			if (CommonData.player_online_info.Food < now_data.nRequireResNum7)
			{
				U3dCmn.ShowWarnWindow(string.Format(U3dCmn.GetWarnErrTipFromMB((int)MB_TEXT.NOT_ENOUGH_RES_TRADE), U3dCmn.GetResName(now_data.nRequireResType6)));
				return;
			}
		}
		else if (now_data.nRequireResType6 ==(uint)RESOURCE_TYPE.WOOD)
		{
			if (CommonData.player_online_info.Wood < now_data.nRequireResNum7)
			{
				U3dCmn.ShowWarnWindow(string.Format(U3dCmn.GetWarnErrTipFromMB((int)MB_TEXT.NOT_ENOUGH_RES_TRADE), U3dCmn.GetResName(now_data.nRequireResType6)));
				return;
			}
		}
		else if (now_data.nRequireResType6 ==(uint)RESOURCE_TYPE.ORE)
		{
			if (CommonData.player_online_info.Ore < now_data.nRequireResNum7)
			{
				U3dCmn.ShowWarnWindow(string.Format(U3dCmn.GetWarnErrTipFromMB((int)MB_TEXT.NOT_ENOUGH_RES_TRADE), U3dCmn.GetResName(now_data.nRequireResType6)));
				return;
			}
		}
		else if (now_data.nRequireResType6 ==(uint)RESOURCE_TYPE.GOLD)
		{
			if (CommonData.player_online_info.Gold < now_data.nRequireResNum7)
			{
				U3dCmn.ShowWarnWindow(string.Format(U3dCmn.GetWarnErrTipFromMB((int)MB_TEXT.NOT_ENOUGH_RES_TRADE), U3dCmn.GetResName(now_data.nRequireResType6)));
				return;
			}
		}
		
		MarketManager.Instance.TradeResource(now_data.nEventID1);
	}
	#endregion
	
	#region 取消交易
	private void CancelDeal()
	{
		string warn_str = U3dCmn.GetWarnErrTipFromMB((int)MB_TEXT.SURE_CANCEL_MARKET_OFFER);
		// The cancel request goes out only after the popup is confirmed, through SureCancelDeal.
		PopConfirmWin.instance.ShowPopWin(warn_str, SureCancelDeal);
	}
	
	private void SureCancelDeal(GameObject obj )
	{
		MarketManager.Instance.CancelResourceDeal(now_data.nEventID1);
	}
	#endregion
}
