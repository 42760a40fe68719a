/*
 * Holds a single ArenaManager, found in the scene or created so that it survives scene loads, and
 * sends the request for the player's own arena data; this class handles no reply to it.
 */
using UnityEngine;
using GAMECMD;

public class ArenaManager : MonoBehaviour
{
	public static ArenaManager instance 
	{ 
		get {
            if (mInst == null)
			{
				mInst = FindObjectOfType(typeof(ArenaManager)) as ArenaManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("ArenaManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<ArenaManager>();
				}
			}
			return mInst;
        }
    }
    private static ArenaManager mInst = null;

	#region battle results
	// 刷新自己的竞技场信息 (挑战次数, 排名)
	public void GetChallengeData()
	{
		CTS_GAMECMD_GET_ARENA_INFO_T req;
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_ARENA_INFO;
		TcpMsger.SendLogicData(req);
	}
	#endregion
}
