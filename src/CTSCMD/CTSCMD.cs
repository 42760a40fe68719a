/*
 * Declares client-to-server command records as plain structs, one per game command. Each record
 * begins with a byte nCmd1 and a 32-bit nGameCmd2, followed by the command's own fields, whose
 * numeric suffixes give their position. Most records carry a fixed set of numbers, while the chat,
 * mail and arena-upload ones pair a signed length with a byte array. Nothing here sets any field,
 * so every value, including the two leading ones, comes from the code that fills a record.
 */
using System;

namespace CTSCMD {
    using BYTE = System.Byte;
    using UINT32 = System.UInt32;
    using T_ID = System.UInt64;

#pragma warning disable 0169, 0649

    /*cts_s_cmd.h*/
    //----------------------------------日常任务----------------------------------
    internal struct CTS_GAMECMD_ABANDON_DAILY_QUEST_T {
		/// <summary>
		/// BYTE, UINT32 and T_ID are aliases from the using lines above, so these fields have the
		/// same types as the lowercase byte and uint used in records such as
		/// CTS_GAMECMD_ADD_ITEM_T.
		/// </summary>
		public BYTE nCmd1;		                        // 游戏逻辑命令 = CTS_CMD_GAME_CMD
		public UINT32 nGameCmd2;	                    // 逻辑命令字 = CTS_GAMECMD_ABANDON_DAILY_QUEST
    }
    //cmd id = 3967
    internal struct CTS_GAMECMD_ACCELERATE_MARCH_T {
        public BYTE nCmd1;		                        // 游戏逻辑命令 = CTS_CMD_GAME_CMD
        public UINT32 nGameCmd2;	                    // 逻辑命令字 = CTS_GAMECMD_ACCELERATE_MARCH
        public UInt64 nEventID3;
        public uint nTime4;
    }


    internal struct CTS_GAMECMD_ACCEPT_DAILY_QUEST_T {
		public BYTE nCmd1;		                        // 游戏逻辑命令 = CTS_CMD_GAME_CMD
		public UINT32 nGameCmd2;	                    // 逻辑命令字 = CTS_GAMECMD_ACCEPT_DAILY_QUEST
        public UINT32 nType3;
    }

    //cmd id = 3686
    internal struct CTS_GAMECMD_ADD_ITEM_T {
        public byte nCmd1;
        public uint nGameCmd2;	
        /// <summary>
        /// nExcelID3 and nNum4 are signed int, unlike the unsigned fields in most other records, so
        /// a negative value fits here.
        /// </summary>
        public int nExcelID3;
        public int nNum4;
    }

    //cmd id = 3717
    internal struct CTS_GAMECMD_ADD_MAIL_N_T {
		public BYTE nCmd1;		        
		public UINT32 nGameCmd2;	    
    }

    //cmd id = 3718
    // from cts_proto_info.cpp
    internal struct CTS_GAMECMD_ADD_MAIL_T {
		public BYTE nCmd1;		
		public UINT32 nGameCmd2;
        public T_ID nToCharID3;
        public int nTextLen4;
        /// <summary>
        /// szText5 is a reference: the struct holds only the array reference, copying the struct
        /// shares the array, and a default record has null here. Nothing in this code ties
        /// nTextLen4 to the array's length.
        /// </summary>
        public byte[] szText5;
    }

    //cmd id = 4713
    internal struct CTS_GAMECMD_ARENA_GET_DEPLOY_T {
        public byte nCmd1;
        public uint nGameCmd2;
    }

    //cmd id = 4709
    internal struct CTS_GAMECMD_ARENA_GET_RANK_LIST_T {
        public byte nCmd1;		        
        public UINT32 nGameCmd2;
        public UINT32 nPageSize3;
        public UINT32 nPage4;
    }

    //cmd id = 4707
    internal struct CTS_GAMECMD_ARENA_GET_STATUS_T {
        public byte nCmd1;
        public uint nGameCmd2;
        public uint nNum3;
    }

    //cmd id = 4711
    internal struct CTS_GAMECMD_ARENA_PAY_T {
        public byte nCmd1;
        public uint nGameCmd2;
        public uint nMoneyType3;
        public uint nNum4;
    }

    //cmd id = 4714
    internal struct CTS_GAMECMD_ARENA_UPLOAD_DATA_T {
        public byte nCmd1;
        public uint nGameCmd2;
        public int nSize3;
        public byte[] Data4;
    }

    //cmd id = 3981
    internal struct CTS_GAMECMD_BUY_ENERGY_T {
        public byte nCmd1;
        public uint nGameCmd2;
    }

    //cmd id = 3705
    internal struct CTS_GAMECMD_CHAR_IS_ONLINE_T {
        public byte nCmd1;
        public uint nGameCmd2;
        public T_ID nAccountID3;
    }

    //cmd id = 3990
    internal struct CTS_GAMECMD_CHAT_ALLIANCE_T {
        public byte nCmd1;
        public uint nGameCmd2;
        public int nTextLen3;
        public byte[] szText4;
    }

    //cmd id = 3989
    internal struct CTS_GAMECMD_CHAT_GET_RECENT_CHAT_T {
        public byte nCmd1;
        public uint nGameCmd2;
    }

    //cmd id = 3987
    internal struct CTS_GAMECMD_CHAT_GROUP_T {
        public byte nCmd1;
        public uint nGameCmd2;
        public Int32 nTextLen3;
        public byte[] szText4;
    }

    //cmd id = 3988
    internal struct CTS_GAMECMD_CHAT_PRIVATE_T {
        public byte nCmd1;
        public uint nGameCmd2;
        /// <summary>
        /// nPeerAccountID3 is written as UInt64 rather than T_ID, but both name System.UInt64, so
        /// it is the same 64-bit unsigned type as nAccountID3 in CTS_GAMECMD_CHAR_IS_ONLINE_T.
        /// </summary>
        public UInt64 nPeerAccountID3;
        public Int32 nTextLen4;
        public byte[] szText5;
    }

    //cmd id = 3986
    internal struct CTS_GAMECMD_CHAT_WORLD_T {
        public byte nCmd1;
        public uint nGameCmd2;  
        public Int32 nTextLen3; 
        public byte[] szText4;  
    }

    //cmd id = 4700
    internal struct CTS_GAMECMD_COMBAT_RESULT_INSTANCE_T {
		public BYTE nCmd1;		
		public UINT32 nGameCmd2;
        public UINT32 nCombatType3;
        public UInt64  nInstanceID4;
    }

}
