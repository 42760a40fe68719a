using System;

namespace GAMECMD {
	/////////////////////////////////////////////////////////////////
	//				协议结构定义
	/////////////////////////////////////////////////////////////////

	/// <summary>
	///增加NPC结构STC_GAMECMD_GLOBAL_MINE_OBJ_T
	/// </summary>
	public struct STC_GAMECMD_GLOBAL_MINE_OBJ_T {
		//全局矿的ID
		public Int64 nGlobalMineID1;
		//剩余总量
		public uint nTotalRes2;
		//坑位1剩余
		public uint nLeastRes_1;
		//坑位1剩余
		public uint nLeastRes_2;
		//坑位1剩余
		public uint nLeastRes_3;
		//坑位1剩余
		public uint nLeastRes_4;
		//采集效率
		public uint nFetchSpeed;
		//坑位1状态
		public uint nHoleStatus_1;
		//坑位1状态
		public uint nHoleStatus_2;
		//坑位1状态
		public uint nHoleStatus_3;
		//坑位1状态
		public uint nHoleStatus_4;
		//NPC种类
		public uint nNpcKind;
		//靠近你距离
		public uint nDistance;
		//抢占时间
		public uint nOccuptyEndTime;
		//保护剩余时间
		public uint nProtectLeftTime;
	}

	/// <summary>
	///通知自身的坑位信息STC_GAMECMD_GLOBAL_STATUS_T
	/// </summary>
	public struct STC_GAMECMD_GLOBAL_STATUS_T {
		//全局矿的ID
		public Int64 globalID1;
		//开坑状态
		public uint nGlobalHoleStatus2;
		//逗留时间
		public uint nStayTime3;
	}

	/// <summary>
	///坑位详细信息户采集资源使用 STC_GAMECMD_GLOBAL_MINE_HOLE_T
	/// </summary>
	public struct STC_GAMECMD_GLOBAL_MINE_HOLE_T {
		//玩家id
		public Int64 charid2;
		//玩家倒计时
		public uint nSumTime3;
		//玩家采得的资源
		public uint nFetchRes2;
	}

	/// <summary>
	///坑位详细信息户采集资源使用 STC_GAMECMD_GLOBAL_STATUS_HAS_VOCATION_T
	/// </summary>
	public struct STC_GAMECMD_CHAR_GLOBAL_MINE_STATUS_HAS_VOCATION_T {
		//坑位1信息 
		public uint nExcelID2;
		//坑位1剩余
		public uint nLeastRes_1;
		//坑位1剩余
		public uint nLeastRes_2;
		//坑位1剩余
		public uint nLeastRes_3;
		//坑位1剩余
		public uint nLeastRes_4;
		//采集效率
		public uint nFetchSpeed;
		//坑位位置1   
		public Int64 nHoleStatus_ID1;
		//坑位位置2    
		public Int64 nHoleStatus_ID2;
		//坑位位置3 
		public Int64 nHoleStatus_ID3;
		//坑位位置4  
		public Int64 nHoleStatus_ID4;
		//坑位1状态
		public uint nHoleStatus_UseTime1;
		//坑位1状态
		public uint nHoleStatus_UseTime2;
		//坑位1状态
		public uint nHoleStatus_UseTime3;
		//坑位1状态
		public uint nHoleStatus_UseTime4;
		//坑位占有1的玩家编号
		public Int64 npcHoleCharSID1;
		//坑位占有2的玩家编号
		public Int64 npcHoleCharSID2;
		//坑位占有3的玩家编号
		public Int64 npcHoleCharSID3;
		//坑位占有4的玩家编号
		public Int64 npcHoleCharSID4;
		//坑位开启情况
		public uint nHoleOpenStatus;
		//征收时间间隔
		public uint nCollectCDtime;
	}

	/// <summary>
	///通知坑位是否开启 STC_GAMECMD_CHAR_GLOBAL_MINE_STATUS_OPEN_T
	/// </summary>
	public struct STC_GAMECMD_CHAR_GLOBAL_MINE_STATUS_OPEN_T {
		//坑位开启情况
		public uint nHoleOpenStatus;
	}

	/// <summary>
	///通知坑位使用情况 STC_GAMECMD_CHAR_GLOBAL_MINE_STATUS_NO_VOCATION_T
	/// </summary>
	public struct STC_GAMECMD_CHAR_GLOBAL_MINE_STATUS_NO_VOCATION_T {
		//坑位1信息 
		public uint nExcelID2;
		//坑位1剩余
		public uint nLeastRes_1;
		//坑位1剩余
		public uint nLeastRes_2;
		//坑位1剩余
		public uint nLeastRes_3;
		//坑位1剩余
		public uint nLeastRes_4;
		//采集效率
		public uint nFetchSpeed;
		//坑位位置1   
		public Int64 nHoleStatus_ID1;
		//坑位位置2    
		public Int64 nHoleStatus_ID2;
		//坑位位置3 
		public Int64 nHoleStatus_ID3;
		//坑位位置4  
		public Int64 nHoleStatus_ID4;
		//坑位1状态
		public uint nHoleStatus_UseTime1;
		//坑位1状态
		public uint nHoleStatus_UseTime2;
		//坑位1状态
		public uint nHoleStatus_UseTime3;
		//坑位1状态
		public uint nHoleStatus_UseTime4;
		//征收时间间隔
		public uint nCollectCDtime;
		//全局矿的ID
		public Int64 nGlobalMineID;
		//靠近你距离
		public uint nDistance;
		//抢占时间
		public uint nOccuptyEndTime;
		//保护剩余时间
		public uint nProtectLeftTime;
		//声明是否是自己部队
		public uint nIsSelfArmy;
	}

	/// <summary>
	///固定坑位状态STC_GAMECMD_CHAR_GLOBAL_MINE_STATUS_T
	/// </summary>
	public struct STC_GAMECMD_CHAR_GLOBAL_MINE_STATUS_T {
		//坑位1信息 
		public uint nExcelID2;
		//采集效率
		public uint nFetchSpeed;
		//征收时间间隔
		public uint nCollectCDtime;
		//坑位剩余资源信息ID1
		public uint nLeastRes_1_ID1;
		//坑位剩余资源信息ID2
		public uint nLeastRes_2_ID1;
		//坑位剩余资源信息ID3
		public uint nLeastRes_3_ID1;
		//坑位剩余资源信息ID4
		public uint nLeastRes_4_ID1;
		//坑位剩余资源数量1
		public uint nLeastRes1_Num;
		//坑位剩余资源数量2
		public uint nLeastRes2_Num;
		//坑位剩余资源数量3
		public uint nLeastRes3_Num;
		//坑位剩余资源数量4
		public uint nLeastRes4_Num;
		//坑位位置1   
		public Int64 nHoleStatus_ID1;
		//坑位位置2    
		public Int64 nHoleStatus_ID2;
		//坑位位置3 
		public Int64 nHoleStatus_ID3;
		//坑位位置4  
		public Int64 nHoleStatus_ID4;
		//坑位1状态持续时间
		public uint nHoleStatus_UseTime1;
		//坑位1状态持续时间
		public uint nHoleStatus_UseTime2;
		//坑位1状态持续时间
		public uint nHoleStatus_UseTime3;
		//坑位1状态持续时间
		public uint nHoleStatus_UseTime4;
		//坑位开启情况
		public uint nHoleOpenStatus;
		//坑位占有1的玩家编号
		public Int64 npcHoleCharSID1;
		//坑位占有2的玩家编号
		public Int64 npcHoleCharSID2;
		//坑位占有3的玩家编号
		public Int64 npcHoleCharSID3;
		//坑位占有4的玩家编号
		public Int64 npcHoleCharSID4;
		//全局矿的ID
		public Int64 GlobalMineID;
		//NPC种类
		public uint nNpcKind;
		//靠近你距离
		public uint nDistance;
		//抢占时间
		public uint nOccuptyEndTime;
		//保护剩余时间
		public uint nProtectLeftTime;
	}

	/// <summary>
	///告知玩家占领的全局矿数量STC_GAMECMD_CHAR_GLOBAL_MINE_NUM_T
	/// </summary>
	public struct STC_GAMECMD_CHAR_GLOBAL_MINE_NUM_T {
		//占领个数
		public uint nOccuptyNumber;
	}

	/// <summary>
	///通知自己被其他玩家占领STC_GAMECMD_GLOBAL_MINE_BEEN_OCCUPTY_T 
	/// </summary>
	public struct STC_GAMECMD_GLOBAL_MINE_BEEN_OCCUPTY_T {
		//玩家
		public Int64 charid2;
		//发生事件
		public Int64 nType3;
	}

	/// <summary>
	///查看NPC坑位状态(已占领)HAD_HOLE
	/// </summary>
	public struct STC_GAMECMD_GLOBAL_MINE_STATUS_HAD_HOLE_T {
		//新ID
		public Int64 nCharID2;
		//新ID名称
		public byte []szName4;
		//指定采集资源的尝试事件
		public uint nTryingTime5;
		//初始选定资源
		public uint nFirstExcelID6;
		//最终资源
		public uint nFinalExcelID7;
		//指定采集资源的类型
		public uint nAssignType8;
	}

	/// <summary>
	///军队部署信息发到client：STC_GAMECMD_GLOBALMINE_ARMY_DEPLOY_T 
	/// </summary>
	public struct STC_GAMECMD_GLOBALMINE_ARMY_DEPLOY_T {
		//军队ExcelID 
		public uint nExcelID2;
		//军队的级别
		public uint nLevel3;
		//军队数量
		public uint nNum4;
		//军队血量
		public uint nLife5;
		//军队攻击力
		public uint nAtt6;
		//军队物防
		public uint nPDef7;
		//军队魔防
		public uint nMDef8;
	}

	/// <summary>
	///观察全局矿状态信息GAMECMD_GLOBALMINE_ARMY_DEPLOY_T
	/// </summary>
	public struct STC_GAMECMD_GLOBALMINE_ARMY_STATUS_T {
		//集合点ID
		public uint nAssignPosX2;
		//指定的Y坐标
		public uint nAssignPosY3;
		//指定的X坐标
		public uint nNowPosX4;
		//当前X坐标
		public uint nNowPosY5;
		//当前Y坐标
		public uint nAssignTime6;
		//是否开启保护时间
		public uint nIsProtectTime7;
		//保护时间
		public uint nProtectTime8;
		//强征时间
		public uint nAggressionTime9;
	} 

	/// <summary>
	///玩家撤回全局矿上的军队信息STC_GAMECMD_GLOBALMINE_WITHDRAW_OBJ_ARMY_T
	/// </summary>
	public struct STC_GAMECMD_GLOBALMINE_WITHDRAW_OBJ_ARMY_T {
		//玩家ID
		public Int64 objID2;
		//玩家名称  
		public byte []sCharName4;
		//玩家军队数量
		public uint nNum5;
	}

	/// <summary>
	///取消开坑上限ID STC_GAMECMD_CHAR_GLOBAL_MINE_STATUS_CANCEL_HOLE_T
	/// </summary>
	public struct STC_GAMECMD_CHAR_GLOBAL_MINE_STATUS_CANCEL_HOLE_T { 
		//坑位ID
		public uint nID2;
	}

	public struct STC_GAMECMD_GLOBALMINE_RESEARCH_STATUS_T {
		//军种类型
		public uint nType2;
	}

	/// <summary>
	///进入具体采集状态STC_GAMECMD_PIT_STATUS_START_FETCH_T
	/// </summary>
	public struct STC_GAMECMD_PIT_STATUS_START_FETCH_T { 
		//市场的变化值
		public uint nPrice2;
		//占有ID
		public Int64 nCharSID3;
		//坑位ID（包含开坑标志）
		public uint nHoleID4;
	}

	/// <summary>
	///定时更改市场价格STC_GAMECMD_CHANGE_MARKET_PRICE_T
	/// </summary>
	public struct STC_GAMECMD_CHANGE_MARKET_PRICE_T { 
		//编号
		public uint nID2;
		//物品1变化价格
		public uint nDiamondOne3;
		//物品1增长或下降
		public uint nStatusOne4;
		//物品2变化价格
		public uint nDiamondTwo5;
		//物品2增长或下降
		public uint nStatusTwo6;
		//物品3变化价格
		public uint nDiamondThree7;
		//物品3增长或下降
		public uint nStatusThree8;
		//物品4变化价格
		public uint nDiamondFour9;
		//物品4增长或下降
		public uint nStatusFour10;
	}

	/// <summary>
	///结束采集时间STC_GAMECMD_GLOBALMINE_USE_TOP_LIMIT_T
	/// </summary>
	public struct STC_GAMECMD_GLOBALMINE_USE_TOP_LIMIT_T { 
		//已经使用时间
		public uint nLimitB2;
	}

	/// <summary>
	///开坑倒计时STC_GAMECMD_OPEN_COUNT_DOWN_T
	/// </summary>
	public struct STC_GAMECMD_OPEN_COUNT_DOWN_T { 
		//类型
		public uint nType2;
		//全局矿编号
		public Int64 nGlobalID3;
		//坐标X
		public uint nPosX4;
		//坐标Y
		public uint nPosY5;
		//服务器当前时间
		public uint nServerNowTime6;
		//倒计时数
		public uint nServetNowTime7;
		//倒计时类型
		public uint nCollectTime8;
	}

	/// <summary>
	//利润分成STC_GAMECMD_PIT_STATUS_END_FETCH_T 
	/// </summary>
	public struct STC_GAMECMD_PIT_STATUS_END_FETCH_T { 
		//结果
		public int nRst1;
		//采矿等级
		public uint nMineLevel2;
		//返回的资源值
		public uint nFetchRes3;
		/// <summary>
		/// A nonzero nRst1 means failure; only zero is named.
		/// </summary>
		public enum enum_rst 
		{
			RST_OK = 0,
		}
	}

	/// <summary>
	/// 告知客户端抬出指令STC_GAMECMD_GLOBALMINE_MOVE_T 
	/// </summary>
	public struct STC_GAMECMD_GLOBALMINE_MOVE_T { 
		//结果
		public int nRst1;
		//编号ID
		public Int64 nID2;
		//坐标X
		public Int64 nNowPosX3;
		//坐标Y
		public Int64 nNowPosY4;
		//坐标X
		public Int64 nAssignPosX5;
		//坐标Y
		public Int64 nAssignPosY6;
		//开始时间
		public uint nStartTimeB7;
		//结束时间
		public uint nEndTime8;
		public enum enum_rst 
		{
			RST_OK = 0,
		}
	}

	/// <summary>
	///取消军队ID STC_GAMECMD_WITHDRAW_GLOBALMINE_ARMY_T
	/// </summary>
	public struct STC_GAMECMD_WITHDRAW_GLOBALMINE_ARMY_T { 
		//结果
		public int nRst1;
		//坐标X
		public Int64 nPosX2;
		//坐标Y
		public Int64 nPosY3;
		//开始时间
		public uint nStartTime4;
		//间隔时间
		public uint nIntervalTime5;
		public enum enum_rst 
		{
			RST_OK = 0,
		}
	}

	/// <summary>
	/// 升级军队技术STC_GAMECMD_UPGRADE_GLOBALMINE_ARMY_T
	/// </summary>
	public struct STC_GAMECMD_UPGRADE_GLOBALMINE_ARMY_T { 
		//结果
		public int nRst1;
		//军队种类
		public uint nExcelID2;
		public enum enum_rst 
		{
			RST_OK = 0,
		}
	}

	/// <summary>
	/// 升级军队技术STC_GAMECMD_SET_OCCUPY_PROTECT_TIME_T
	/// </summary>
	public struct STC_GAMECMD_SET_OCCUPY_PROTECT_TIME_T { 
		//结果
		public int nRst1;
		//保护时间
		public uint nProtectTime2;
		public enum enum_rst 
		{
			RST_OK = 0,
		}
	}
	/// <summary>
	///购买时间时间 STC_GAMECMD_BUY_FETCH_TOP_LIMIT_T
	/// </summary>
	public struct STC_GAMECMD_BUY_FETCH_TOP_LIMIT_T {
		//购买类型  
		public uint nKind2;
		// 买时间结果
		public int nRst1;
		//购买ID
		public uint nID3;
		//使用采集后剩余时间
		public uint nLimitSumTime4;
		public enum enum_rst 
		{
			RST_OK = 0,
		}
	}
	/// <summary>
	///追加军队  STC_GAMECMD_ARRAY_GLOBALMINE_ARMY_T 
	/// </summary>
	public struct STC_GAMECMD_ARRAY_GLOBALMINE_ARMY_T {
		//追加结果
		public int nRst1;
		public enum enum_rst 
		{
			RST_OK = 0,
		}
	}
	/// <summary>
	/// 召回采集身上的采矿的军队 STC_GAMECMD_RECALL_UPDATE_GLOBAL_ARMY_T 
	/// </summary>
	public struct STC_GAMECMD_RECALL_UPDATE_GLOBAL_ARMY_T {
		//结果
		public int nRst1;
		public enum enum_rst 
		{
			RST_OK = 0,
		}
	}

	/// <summary>
	///升级终极技术点STC_GAMECMD_GLOBAL_DEV_UPDATE_T 
	/// </summary>
	public struct STC_GAMECMD_GLOBAL_DEV_UPDATE_T { 
		//更新结果
		public int nRst1;
		//类型
		public uint nKind2;
		//数量或资源数值
		public uint nValue3;
		public enum enum_rst 
		{
			RST_OK = 0,
		}
	}
	/// <summary>
	///注入终极技术点STC_GAMECMD_INJECT_GLOBAL_DEV_T 
	/// </summary>
	public struct STC_GAMECMD_INJECT_GLOBAL_DEV_T { 
		//注入结果
		public int nRst1;
		//方式
		public uint nKind2;
		public enum enum_rst 
		{
			RST_OK = 0,
		}
	}
}
