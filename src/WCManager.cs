using UnityEngine;
using GAMECMD;

public class WCManager : MonoBehaviour
{
	public static WCManager instance 
	{ 
		get {
            if (mInst == null)
			{
				mInst = FindObjectOfType(typeof(WCManager)) as WCManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("WCManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<WCManager>();
				}
			}
			return mInst;
        }
    }
    private static WCManager mInst = null;

	#region issue 4: battle results
	public STC_GAMECMD_GET_WORLD_CONQUEST_STATUS_T wc_status;	// 世界征服状态
	public uint now_stage;	// 当前正在打的关卡
	#endregion
}
