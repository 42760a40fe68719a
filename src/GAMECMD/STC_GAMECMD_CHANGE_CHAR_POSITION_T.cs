using System;

namespace GAMECMD 
{
/*
///////////////////////////////////
STC_GAMECMD_CHANGE_CHAR_POSITION
   8 x900000B0 uint                    uint               x        结果
 0x00000001                       nRst                    1 0 int    更换结果
   0 x00000002 Int64                  Int64               x       玩家的ID
   2 x00000003 uint                 nPosX                 2        X轴坐标
   3 x00000004 uint                 nPosY                 3        Y轴坐标
   4 x00000005 uint                 nPlayerStatusUpEffect 4        心情好的时间
   5 x00000006 uint                 nPlayerStatus         5        玩家状态
   6 x00000007 uint                 nPopularInc           6        人气值
   7 x00000008 uint                 nPopularMax           7        人气最大值 
          bool                   bAbortHarvest                     打断采集
          int                    nMoveTrainNPCId                   移动火车npcId
          int                    moveTrainNpcPosIndex              移动火车npc位置
///////////////////////////////////
*/
internal struct STC_GAMECMD_CHANGE_CHAR_POSITION_T
{
	public int nRst1;
	public Int64 ObjID2;
	public uint nPosX3;
	public uint nPosY4;
	public uint nPlayerStatusUpEffect5;
	public uint nPlayerStatus6;
	public uint nPopularAtb7;
	public uint nPopularMax8;
	public bool bAbortHarvest;
	public int nMoveTrainNPCId;
	public int moveTrainNpcPosIndex;
	/// <summary>
	/// Failure codes are negative and success is zero.
	/// </summary>
	public enum enum_rst 
	{
		RST_OK                              =  0,
		RST_CONGESTION                      = -1,
		RST_INVALID_POS                     = -2,
		/// <summary>
		/// These two codes mark the start and end of a march refresh, not a rejected move.
		/// </summary>
		RST_MARCH_REFRESH_BEGIN                     = -3,
		RST_MARCH_REFRESH_END                     = -4
	}
}
}
