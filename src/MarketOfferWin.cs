using CMNCMD;
using UnityEngine;

/// <summary>
/// Posting an offer at the market: the resource and amount offered, the resource and amount
/// wanted. MarketManager sends it and closes this window when it is on the board.
/// </summary>
public class MarketOfferWin : MonoBehaviour
{
	public GameObject	offer_menu;			// items named after the resources ("Food")
	public GameObject	require_menu;
	public UILabel		offer_res_label;
	public UILabel		require_res_label;
	public UIInput		offer_num_input;
	public UIInput		require_num_input;
	RESOURCE_TYPE		offer_type = RESOURCE_TYPE.FOOD;
	RESOURCE_TYPE		require_type = RESOURCE_TYPE.WOOD;

	void Awake()
	{
		// What the prefab wires: each menu item picks its resource
		foreach (string res in new string[] { "Food", "Wood", "Ore", "Gold" })
		{
			UIEventListener.Get(offer_menu.transform.Find(res).gameObject).onClick = delegate(GameObject obj) { offer_type = U3dCmn.GetResType(obj.name); RefreshUI(); };
			UIEventListener.Get(require_menu.transform.Find(res).gameObject).onClick = delegate(GameObject obj) { require_type = U3dCmn.GetResType(obj.name); RefreshUI(); };
		}
		RefreshUI();
	}

	public static GameObject OpenWindow()
	{
		GameObject obj = U3dCmn.GetObjFromPrefab("Market/MarketOfferWin");
		if (obj != null)
		{
			obj.transform.localPosition = new Vector3(0f, 0f, CommonData.GetDepth());
		}
		return obj;
	}

	void DismissPanel()
	{
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}

	void RefreshUI()
	{
		offer_res_label.text = U3dCmn.GetResName((uint)offer_type);
		require_res_label.text = U3dCmn.GetResName((uint)require_type);
	}

	// 上架: both amounts above 0, two different resources
	void SendOffer()
	{
		uint offer_num, require_num;
		if (!uint.TryParse(offer_num_input.text, out offer_num) || !uint.TryParse(require_num_input.text, out require_num)
			|| offer_num == 0 || require_num == 0)
		{
			U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB((int)MB_TEXT.TRADE_RES_CANNOT_NULL));
			return;
		}
		if (offer_type == require_type)
		{
			U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB((int)MB_TEXT.TRADE_RES_CANNOT_SAME));
			return;
		}
		MarketManager.Instance.AddResourceDeal((uint)offer_type, offer_num, (uint)require_type, require_num);
	}
}
