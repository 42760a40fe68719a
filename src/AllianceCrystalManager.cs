using UnityEngine;
using GAMECMD;

public class AllianceCrystalManager : MonoBehaviour
{
	public static AllianceCrystalManager Instance 
	{ 
		get {
            if (mInst == null)
			{
				mInst = FindObjectOfType(typeof(AllianceCrystalManager)) as AllianceCrystalManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("AllianceCrystalManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<AllianceCrystalManager>();
				}
			}
			return mInst;
        }
    }
    private static AllianceCrystalManager mInst = null;

	#region issue 4: battle results
	// 刷新联盟水晶洞信息
	public void GetCrystalCave(bool show_loading)
	{
		CTS_GAMECMD_GLOBAL_MINE_GET_STATUS_T req;
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GLOBAL_MINE_GET_STATUS;
		TcpMsger.SendLogicData(req);
		if (show_loading)
		{
			LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_GLOBAL_MINE_GET_STATUS);
		}
	}
	#endregion
}
