using UnityEngine;
using GAMECMD;

public class MarchManager : MonoBehaviour
{
	public static MarchManager instance 
	{ 
		get {
            if (mInst == null)
			{
				mInst = FindObjectOfType(typeof(MarchManager)) as MarchManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("MarchManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<MarchManager>();
				}
			}
			return mInst;
        }
    }
    private static MarchManager mInst = null;

	#region issue 4: battle results
	// 刷新被围攻情况 (来袭的敌方部队)
	public void GetBesiegedSitutation()
	{
		CTS_GAMECMD_GET_DEFEND_MARCH_STATUS_T req;
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_DEFEND_MARCH_STATUS;
		TcpMsger.SendLogicData(req);
	}
	#endregion
}
