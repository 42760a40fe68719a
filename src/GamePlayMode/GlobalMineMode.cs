/*
 * Stores global-mine state for one mode object: a received vocation status, a character status, a
 * hole-open value and a pit ID. Two setters overwrite the pit ID and the character status with
 * whatever they are given.
 */
using System;
using GAMECMD;
using Logic;
using LibCSharpTool;

namespace GamePlayMode
{
    public class GlobalMineMode : BaseMode
    {
        public STC_GAMECMD_CHAR_GLOBAL_MINE_STATUS_HAS_VOCATION_T vocationStatus;
        public CommonGlobalMineStatus charStatus;
        public int HoleOpenStatus;               
        public Int64 pitID;
        //玩家状态查看
        public void GlobalMineVocationStatus(object sender, EventArgs e)
        {
        }
        //采集状态
        public void GlobalMineCollectStatus(object sender, EventArgs e)
        {
        }
        //地矿属性状态
        public void GloabalMineAttribute(object sender, EventArgs e)
        {
        }
        //SetpitID
        public void SetGloabalMineID(Int64 id)
        {
            // There is no check, so any ID, including zero or a negative value, replaces the
            // previous one.
            pitID = id;
        }
        //SetpitStatus
        public void SetGloabalMineCharStatus(CommonGlobalMineStatus status)
        {
            charStatus = status;
        }
    }
}
