/*
 * Sends the guild instance requests and turns their battle replies into the result window.
 * StartCombat records the stage being fought, and CombatResultRst later passes that stage along
 * with the decoded combat log, so a result is labelled with the last stage started.
 * GetInstanceInfo asks for the instance status, optionally registering it with LoadingManager.
 */
using UnityEngine;
using GAMECMD;

public class GuildInstanceManager : MonoBehaviour
{
	public static GuildInstanceManager Instance 
	{ 
		get {
            if (mInst == null)
			{
				mInst = FindObjectOfType(typeof(GuildInstanceManager)) as GuildInstanceManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("GuildInstanceManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<GuildInstanceManager>();
				}
			}
			return mInst;
        }
    }
    private static GuildInstanceManager mInst = null;

	#region battle results
	public uint now_stage;	// 当前正在打的关卡

	// 战斗结果: the whole body is the combat log (no head struct)
	public void CombatResultRst(byte[] buff)
	{
		CombatData combat_data = BattleManager.Instance.CombatDataConvert(buff);
		// A log without an attacking army array opens no window.
		if (combat_data.AttackArmyArray != null)
			BattleManager.Instance.LaunchGIBattleWin(combat_data, now_stage);
	}

	// 刷新军团副本信息
	public void GetInstanceInfo(bool show_loading)
	{
		CTS_GAMECMD_GET_GUILD_COMBAT_STATUS_T req;
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_GUILD_COMBAT_STATUS;
		TcpMsger.SendLogicData(req);
		if (show_loading)
		{
			LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_GET_GUILD_COMBAT_STATUS);
		}
	}
	#endregion

	#region deploy window
	// 挑战军团副本的一关
	public void StartCombat(uint stage, ArmyDeploy[] army)
	{
		now_stage = stage;
		CTS_GAMECMD_START_COMBAT_GUILDWAR_T req;
		req.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
		req.nGameCmd2 = (uint)GAME_MSG.GAMECMD_START_COMBAT_GUILDWAR;
		req.nStage3 = stage;
		req.nArmyData5 = DataConvert.StructArrayToByte(army);
		// The size is the byte length of the packed army, so it can only be set after the data.
		req.nSize4 = req.nArmyData5.Length;
		TcpMsger.SendLogicData(req);
	}
	#endregion
}
