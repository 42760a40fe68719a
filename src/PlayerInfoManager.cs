/*
 * Holds the character's attributes. Start sends one request, and each successful reply, routed by
 * MsgDispatcher, is fed to player_mode and copied into CommonData.player_online_info. The
 * registered refresh callback then runs. The first successful reply also triggers the newbie
 * check. SubDiamonds adjusts diamonds locally until the next reply overwrites them.
 */
using GAMECMD;
using GamePlayMode;
using UnityEngine;

/// <summary>
/// Asks for the character's attributes, keeps them in CommonData.player_online_info and tells the
/// windows that show them when they change.
/// </summary>
public class PlayerInfoManager : MonoBehaviour
{
	public static PlayerInfoManager instance 
	{ 
		get {
			if (mInst == null)
			{
				mInst = FindObjectOfType(typeof(PlayerInfoManager)) as PlayerInfoManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("PlayerInfoManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<PlayerInfoManager>();
				}
			}
			return mInst;
		}
	}
	private static PlayerInfoManager mInst = null;

	public delegate void RefreshPlayerDataDelegate();
	/// <summary>
	/// Null until something subscribes, which RefreshPlayerDataUI checks before calling.
	/// </summary>
	public RefreshPlayerDataDelegate RefreshPlayerDataCallBack;
	public PlayerMode player_mode = new PlayerMode();
	/// <summary>
	/// Per manager lifetime, so later attribute replies never repeat the newbie check.
	/// </summary>
	bool newbie_checked = false;

	void Start()
	{
		ReqCharAtb();
	}

	public void ReqCharAtb()
	{
		CTS_GAMECMD_GET_CHAR_ATB_T req = new CTS_GAMECMD_GET_CHAR_ATB_T();
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_CHAR_ATB;
		TcpMsger.SendLogicData<CTS_GAMECMD_GET_CHAR_ATB_T>(req);
	}

	public void ReqCharAtbRst(byte[] buff)
	{
		STC_GAMECMD_GET_CHAR_ATB_T atb = DataConvert.ByteToStruct<STC_GAMECMD_GET_CHAR_ATB_T>(buff);
		// A nonzero result leaves player_mode, player_online_info and the UI untouched.
		if (atb.nRst1 != 0)
			return;
		player_mode.Call(atb);
		PlayerOnlineInfo info = CommonData.player_online_info;
		info.AccountID = atb.nAccountID2;
		// The account name is filled with the numeric id as text.
		info.AccountName = atb.nAccountID2.ToString();
		info.CharName = DataConvert.BytesToStr(atb.szName4);
		info.Food = atb.nFood7;
		info.Wood = atb.nWood8;
		info.Ore = atb.nOre9;
		info.Gold = atb.nGold10;
		info.Diamond = atb.nDiamond11;
		info.TotalDiamond = atb.nTotalDiamond12;
		info.Level = atb.nLevel13;
		info.Exp = atb.nExp14;
		info.nHeadID = atb.nHeadID15;
		info.Vip = atb.nVip18;
		info.NewbieGuideStep = atb.nGuideStep23;
		info.AddBuildNum = atb.nAddBuildNum24;
		info.TotalBuildNum = atb.nTotalBuildNum30;
		RefreshPlayerDataUI();
		// the newbie guide's entry, once the attributes have come at the start
		if (!newbie_checked)
		{
			newbie_checked = true;
			TaskManager.instance.CheckNewbie();
		}
	}

	public void RefreshPlayerDataUI()
	{
		if (RefreshPlayerDataCallBack != null)
			RefreshPlayerDataCallBack();
	}

	public void SubDiamonds(uint num)
	{
		// A local change only. The next attributes reply replaces Diamond with the server's value.
		CommonData.player_online_info.Diamond -= num;
		RefreshPlayerDataUI();
	}
}
