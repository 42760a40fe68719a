/*
 * Runs the client side of a staged challenge mode. Request methods fill fixed command structs and
 * send them through TcpMsger, and the matching reply handlers decode server byte buffers into
 * header structs. Replies of variable length put a fixed header first, followed by an array or log
 * whose size comes from the header or the remaining bytes. State is shared through the singleton:
 * now_stage is set when a stage is opened and read back when its star data arrives, try_num is set
 * by status and reset replies and decreased on successful battle starts, and max_stage bounds
 * which stages can be played.
 */
using System;
using UnityEngine;
using GAMECMD;
//游戏逻辑管理
public class VPManager : MonoBehaviour
{
    public const string VPDelpoyWin = "VP/VPDeployWin";
    /// <summary>
    /// Filled lazily by Instance and reused on every later access.
    /// </summary>
    private static VPManager mInst = null;
	public static uint LEVEL_MAX = 18;//征服之路关卡总个数
	public static uint STAGE_MAX = 10;//征服之路关集总个数
    /// <summary>
    /// The star reply carries no stage for the window, so this value must be set before
    /// GetVPLevelStarRst runs, because it is what the window receives.
    /// </summary>
    public uint now_stage;//当前正在打的征服之路大关卡

    public uint try_num;//剩余挑战次数
    /// <summary>
    /// Starting at 1 keeps the first stage playable before any status reply arrives.
    /// </summary>
    public uint max_stage = 1;//能开打的大关卡数

    public static VPManager Instance
    {
        get
        {
            // Reuses an existing scene instance if there is one. Otherwise it creates a new
            // GameObject kept across scene loads, so the counters here survive scene changes.
            if (mInst == null)
            {
                mInst = FindObjectOfType(typeof(VPManager)) as VPManager;
                
                //没有，就自动添加一个VPManager
                if (mInst == null)
                {
                    GameObject go = new GameObject("VPManager");
                    DontDestroyOnLoad(go);
                    mInst = go.AddComponent<VPManager>();
                }
            }

            return mInst;
        }
    }
	
	// Use this for initialization
	void Start () 
    {
        // Only sends the request; try_num and max_stage are filled later when GetVPStatusRst
        // handles the reply.
        GetVPStatus();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OpenVPSceneWin(uint stage)
    {
        // Stored before the request so the star reply handler can hand this stage to the window.
        now_stage = stage;
        GetVPLevelStar(stage, true);
    }

    //---------------------------所有消息的发送-----------------------------
    /// <summary>
    /// 获取征服之路信息
    /// </summary>
    public void GetVPStatus()
    {
        CTS_GAMECMD_GET_VICTOR_PATH_STATUS_T msg;
        msg.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
        msg.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_VICTOR_PATH_STATUS;
        TcpMsger.SendLogicData(msg);
    }

    /// <summary>
    /// 获取关卡星级信息
    /// </summary>
    public void GetVPLevelStar(uint stage, bool show_loading)
    {
        CTS_GAMECMD_GET_VICTOR_PATH_STAR_T msg;
        msg.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
        msg.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_VICTOR_PATH_STAR;
        msg.nStage3 = stage;
        TcpMsger.SendLogicData(msg);
        // RefreshVpStageData passes false so a background refresh shows no loading indicator.
        if (show_loading)
        {
            LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_GET_VICTOR_PATH_STAR);
        }
    }

    /// <summary>
    /// 重置挑战次数
    /// </summary>
    /// <param name="buy_use">0用道具，1用钻石</param>
    public void ResetTryNum(byte buy_use)
    {
        CTS_GAMECMD_RESET_VICTOR_PATH_T msg;
        msg.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
        msg.nGameCmd2 = (uint)GAME_MSG.GAMECMD_RESET_VICTOR_PATH;
        msg.bUseDiamond3 = buy_use;//0用道具，1用钻石
        TcpMsger.SendLogicData(msg);
        LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_RESET_VICTOR_PATH);
    }

    /// <summary>
    /// 发起战斗消息
    /// </summary>
    public void StartCombat(uint stage, uint level, ArmyDeploy[] army_array)
    {
        CTS_GAMECMD_START_COMBAT_VICTORPATH_T msg;
        msg.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
        msg.nGameCmd2 = (uint)GAME_MSG.GAMECMD_START_COMBAT_VICTORPATH;
        msg.nStage3 = stage;
        msg.nLevel4 = level;

        // The deploy array is serialized to raw bytes, and nSize5 carries that byte length so the
        // receiver can find where the army data ends.
        byte[] buf = DataConvert.StructArrayToByte<ArmyDeploy>(army_array);
        msg.nSize5 = buf.Length;
        msg.nArmyData6 = buf;

        TcpMsger.SendLogicData(msg);
        // This loading indicator is hidden in StartBattleRst when the start fails, or at the end
        // of ComplexCombatLogRst.
        LoadingManager.instance.ShowLoading();
    }


    /// <summary>
    /// 请求战斗日志接口消息
    /// </summary>
    public void ComplexCombatLogRst(byte[] buff)
    {
        STC_GAMECMD_COMBAT_RESULT_VICTORPATH_T message = DataConvert.ByteToStruct<STC_GAMECMD_COMBAT_RESULT_VICTORPATH_T>(buff);

        // The combat log is everything after the header struct; for example, a 100-byte buffer
        // with a 12-byte header leaves an 88-byte log.
        int offset = U3dCmn.GetSizeofSimpleStructure<STC_GAMECMD_COMBAT_RESULT_VICTORPATH_T>();
        byte[] logBuf = new byte[buff.Length - offset];
        Array.Copy(buff, offset, logBuf, 0, logBuf.Length);
        CombatData combat_data = BattleManager.Instance.CombatDataConvert(logBuf);

        // The battle window opens only when the converted log has attacker data, but loading is
        // hidden in either case.
        if (combat_data.AttackArmyArray != null)
            BattleManager.Instance.LaunchVPBattleWin(combat_data, message.nStar1);
        LoadingManager.instance.HideLoading();
    }


    //------------------------------所有消息的接受-------------------------
    /// <summary>
    /// 接收征服之路信息
    /// </summary>
    public void GetVPStatusRst(byte[] buff)
    {
        STC_GAMECMD_GET_VICTOR_PATH_STATUS_T message = DataConvert.ByteToStruct<STC_GAMECMD_GET_VICTOR_PATH_STATUS_T>(buff);

        // A nonzero result leaves the previous try_num and max_stage unchanged.
        if (message.nRst1 == 0)
        {
            this.try_num = message.nLeftNum2;
            this.max_stage = message.nStage4;
            // A reported stage of 0 is raised to 1, so the first stage is always open.
            if (max_stage == 0)
            {
                max_stage = 1;
            }

            //玩家通关了最后一个大关之后，会返回当前最后一个大关的信息，
            //为了让玩家能继续开打下一个大关
            if (message.nLevel5 == LEVEL_MAX && max_stage < VPManager.STAGE_MAX)
            {
                max_stage++;
            }
        }
    }


    /// <summary>
    /// 重置征服之路挑战次数
    /// </summary>
    public void ResetTryNumRst(byte[] buff)
    {
        STC_GAMECMD_RESET_VICTOR_PATH_T message = DataConvert.ByteToStruct<STC_GAMECMD_RESET_VICTOR_PATH_T>(buff);
        if (message.nRst1 == 0)/*成功*/
        {
            // The count is replaced with the configured amount, not added to the remaining tries.
            try_num = CommonMB.VictorPath_Cfg.AddNum;
            //扣除消耗的钻石或增加次数的道具
            if (message.bUseDiamond2 == 0)//用道具
            {
                // On the item path, the header is followed by nNum4 ItemUnit records, and each one
                // is subtracted from the local inventory.
                int offset = U3dCmn.GetSizeofSimpleStructure<STC_GAMECMD_RESET_VICTOR_PATH_T>();
                int len = buff.Length - offset;
                byte[] body = new byte[len];
                Array.Copy(buff, offset, body, 0, len);
                ItemUnit[] unit = DataConvert.ByteToStructArray<ItemUnit>(body, (int)message.nNum4);
                for (int i = 0; i < unit.Length; i++)
                {
                    ItemsManager.instance.SubItem(unit[i].nExcelID1, unit[i].nNum2);
                }
            }
            else//用钻石
            {
                // On the diamond path, the reported diamond cost is deducted from the local
                // balance instead.
                PlayerInfoManager.instance.SubDiamonds(message.nDiamond3);
            }

            U3dCmn.ShowPromptWindow(true, U3dCmn.GetWarnErrTipFromMB((int)GAMECMD.MSGWARN.MSGWARN_VP_RESET_SUCCESS));

            // Asks an open stage window to reload its star data after the reset.
            U3dCmn.SendMessage("VP/VPStageWin", "RefreshStarData", null);
        }
        else if (message.nRst1 == -1)//参数错误
        {
            U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB((int)MSGWARN.MSGWARN_PARM_ERR));
        }
        else if (message.nRst1 == -2)//vip等级不足
        {
            U3dCmn.ShowLackVipWin(U3dCmn.GetWarnErrTipFromMB((int)MSGWARN.MSGWARN_VIP_LEVEL_LACK));
        }
        else if (message.nRst1 == (int)STC_GAMECMD_RESET_VICTOR_PATH_T.enum_rst.ITEM_NOT_ENOUGH)//重置征服之路需要的道具不足
        {
            string itemname = U3dCmn.GetItemInfo((uint)CMNCMD.ItemExcelID.VP_RESET).Name;
            U3dCmn.ShowWarnWindow(string.Format(U3dCmn.GetWarnErrTipFromMB((int)MSGWARN.MSGWARN_VP_LACK_ITEM), itemname));
        }

        // Sent after every reply, success or any failure code, so the use-item window closes
        // either way.
        U3dCmn.SendMessage("Items/UseItemWin", "DismissPanel", null);
    }

    //弹出重置次数的警告
    public void SureResetTryNum(GameObject obj)
    {
        OpenResetTryNumWin();
    }
    /// <summary>
    /// 打开重置征服之路挑战次数窗口
    /// </summary>
    public void OpenResetTryNumWin()
    {
        GameObject win = UseItemWin.OpenWindow();
        if (win != null)
        {
            win.GetComponent<UseItemWin>().InitialVPData();
        }
    }

    /// <summary>
    /// 开始战斗返回处理
    /// </summary>
    public void StartBattleRst(byte[] buff)
    {
        STC_GAMECMD_START_COMBAT_VICTORPATH_T message = DataConvert.ByteToStruct<STC_GAMECMD_START_COMBAT_VICTORPATH_T>(buff);
        // Any failure hides loading here. Only the no-tries-left code goes on to offer a reset
        // through the confirm window.
        if (message.nRst1 != 0)//战斗发起失败 0没有错误
        {
            LoadingManager.instance.HideLoading();
            if (message.nRst1 == (int)STC_GAMECMD_START_COMBAT_VICTORPATH_T.enum_rst.RST_NO_LEFT_NUM)//VP_NEED_RESET
            {
                //没有挑战次数，提示购买挑战次数，并进入设置挑战窗口
                string express = U3dCmn.GetWarnErrTipFromMB((int)MSGWARN.MSGWARN_VP_NEED_RESET);
                PopConfirmWin.instance.ShowPopWin(express, SureResetTryNum);
            }
        }
        else
        {
            // The guard keeps the unsigned counter from wrapping around below zero.
            if (try_num > 0)
            {
                try_num--;
            }
            //新手任务检查
            NewbieQuestManager.Instance.FinishNewbieQuest(NewbieQuestManager.attack_victorpath_key);
            NewbieQuestManager.Instance.WhetherCompleteNowQuest();
        }
    }

    /// <summary>
    /// 刷新关卡星级信息
    /// </summary>
    public void RefreshVpStageData()
    {
        // Re-requests star data for the stored stage without a loading indicator.
        GetVPLevelStar(now_stage, false);
    }

    /// <summary>
    /// 征服之路获取关卡星级信息
    /// </summary>
    /// <param name="buff"></param>
    public void GetVPLevelStarRst(byte[] buff)
    {
        STC_GAMECMD_GET_VICTOR_PATH_STAR_T message = DataConvert.ByteToStruct<STC_GAMECMD_GET_VICTOR_PATH_STAR_T>(buff);
        // A failed result is ignored, and no window is opened or updated.
        if (message.nRst1 == 0)
        {
            int offset = U3dCmn.GetSizeofSimpleStructure<STC_GAMECMD_GET_VICTOR_PATH_STAR_T>();
            int len = buff.Length - offset;
            byte[] body = new byte[len];
            Array.Copy(buff, offset, body, 0, len);
            // The header's nNum3 gives the number of VictorPathLevelStar records in the body.
            VictorPathLevelStar[] info = DataConvert.ByteToStructArray<VictorPathLevelStar>(body, message.nNum3);

            // An already open stage window is reused; otherwise a new one is opened. Both paths
            // initialize it with now_stage and the decoded stars.
            GameObject obj = GameObject.Find("VP/VPStageWin");
            if (obj != null)
            {
                obj.GetComponent<VPStageWin>().InitialData(now_stage, info);
            }
            else
            {
                GameObject win = VPStageWin.OpenWindow();
                if (win != null)
                {
                    win.GetComponent<VPStageWin>().InitialData(now_stage, info);
                }
            }
        }
    }
}
