using UnityEngine;

namespace STCCMD
{
    //
    // 获取Tile信息
    // 必须转换
    // 如果被占领是个联盟
    struct STC_GAMECMD_GET_TILE_INFO_T
    {
        /// <summary>
        /// Tile coordinates, echoing the request.
        /// </summary>
        public uint nPosX1;      // 贴图的坐标
        public uint nPosY2;
        public ulong nAccountID3;         // 这个贴图的所有者，返回当前的AccountID （int64_t)
        /// <summary>
        /// Fixed byte length of szName5.
        /// </summary>
        public const int len4 = 32;
        /// <summary>
        /// Always len4 bytes, padded when the name is shorter.
        /// </summary>
        public byte[] szName5;    // 所有者姓名

        /// <summary>
        /// Owner's alliance. Read szAllianceName8 only when the tile belongs to one.
        /// </summary>
        public ulong nAllianceID6;     // 所有者联盟 （int64_t)
        /// <summary>
        /// Fixed byte length of szAllianceName8.
        /// </summary>
        public const int len7 = 32;
        public byte[] szAllianceName8;    // 联盟姓
    }
}
