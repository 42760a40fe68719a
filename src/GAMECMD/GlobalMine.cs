/*
 * Lays out two structs field by field in declaration order for marshaling, each carrying a name as
 * an inline byte array of 32 bytes.
 */
using System.Runtime.InteropServices;

namespace GAMECMD
{

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct GlobalMine
    {
        public const int Len7 = 32;

        public uint nID1; // 全局矿位置索引
        public uint nLevel2; // 钻石矿等级
        public ulong nGuildID3; // 占领军团ID
        public uint nStatus4; // 状态
        public float fAtkBuf5; // 攻击加成
        public float fDefBuf6; // 防御加成
        /// <summary>
        /// SizeConst makes the name take exactly Len7 bytes inline in the marshaled layout; in a
        /// default struct this array field is null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Len7)]
        public byte[] szGuildName8; // 占领军团名（状态结算时用来通知聊天）
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct GlobalMinePlayer
    {
        public const int Len2 = 32;

        public ulong nCharID1; // 玩家ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Len2)]
        public byte[] szName3; // 玩家名
        public uint nHeadID4; // 头像ID
        public uint nPosition5; // 军团职位
        public uint nArmyForce6; // 部队战力
        public uint nAwardItemNum7; // 奖励物品数量
    }
}
