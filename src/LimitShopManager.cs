/*
 * Keeps the timed-store units and opens the timed-store window, through one shared instance that
 * is found in the scene or created on first access and kept across scene loads.
 */
using System.Collections.Generic;
using GAMECMD;
using UnityEngine;

// 限时商店: the timed-store items and their window
public class LimitShopManager : MonoBehaviour
{
	public static LimitShopManager Instance 
	{ 
		get {
            if (mInst == null)
			{
				mInst = FindObjectOfType(typeof(LimitShopManager)) as LimitShopManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("LimitShopManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<LimitShopManager>();
				}
			}
			return mInst;
        }
    }
    private static LimitShopManager mInst = null;

	#region city
	/// <summary>
	/// Starts empty; nothing in this class adds to it.
	/// </summary>
	public List<TimedStoreUnit> item_list = new List<TimedStoreUnit>();

	public void OpenLimitShopWin()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("LimitShop/LimitShopWin");
		if (go != null)
		{
			// The window goes in at the next UI depth from CommonData.GetDepth.
			go.transform.localPosition = new Vector3(0f, 0f, CommonData.GetDepth());
		}
	}
	#endregion
}
