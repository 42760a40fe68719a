using UnityEngine;
using GAMECMD;

/// <summary>
/// The player's troops. The skill replies ask it to upload the army's shadow (its fighting power).
/// </summary>
public class SoldierManager : MonoBehaviour
{
	public static SoldierManager instance 
	{ 
		get {
            if (mInst == null)
			{
				// Reuses an instance already in the scene, otherwise creates one that survives
				// scene loads.
				mInst = FindObjectOfType(typeof(SoldierManager)) as SoldierManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("SoldierManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<SoldierManager>();
				}
			}
			return mInst;
        }
    }
    private static SoldierManager mInst = null;

	#region skills (issue 3)
	// 上传部队影子战力
	public void UploadArmyShadow()
	{
		CTS_GAMECMD_UPLOAD_SHADOW_T kCmd = new CTS_GAMECMD_UPLOAD_SHADOW_T();
		kCmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		kCmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_UPLOAD_SHADOW;
		TcpMsger.SendLogicData<CTS_GAMECMD_UPLOAD_SHADOW_T>(kCmd);
	}
	#endregion
}
