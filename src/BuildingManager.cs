/*
 * Keeps the client's view of the player's city buildings in step with the game server. It sends
 * requests through TcpMsger and decodes each reply into the building components it holds. Awake
 * builds the tile tables: MintNum mint tiles found under MintObj and ResNum resource tiles cloned
 * from Res_Tile, each keyed by server auto id. Start then asks for the building list, the build
 * queue and the server time. Reply handlers route each record by excel id to one of seven city
 * building objects or, through Mint_Map and Res_Map, to a tile, while BuildingTeMap holds queued
 * build events with absolute end times. The same component opens many UI windows and runs
 * coroutines for the world clock, the limit shop marquee and the box animation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using GAMECMD;

public class BuildingManager : MonoBehaviour 
{
    static BuildingManager mInst = null;                // the Singleton instance
    /// <summary>
    /// Lazy lookup: returns the cached component, otherwise the first BuildingManager found in the
    /// loaded scenes, and only when none exists creates a new GameObject named BuildingManager that
    /// survives scene loads. Unity's == treats a destroyed object as null, so a destroyed instance
    /// makes the getter search again.
    /// </summary>
    public static BuildingManager instance
    {
        get
        {
            if ( mInst == null )
            {
                mInst = FindObjectOfType( typeof( BuildingManager ) ) as BuildingManager;
                
                if ( mInst == null )
                {
                    GameObject mbm_obj = new GameObject( "BuildingManager" );
                    // DontDestroyOnLoad is applied only to the object created here, not to one
                    // found in the scene, so a scene-placed manager still goes away with its
                    // scene.
                    DontDestroyOnLoad( mbm_obj );
                    
                    mInst = mbm_obj.AddComponent<BuildingManager>( );
                }
            }
            return mInst;
        }
    }
    /// <summary>
    /// Each of the seven city building objects carries a CityBuilding component, and handlers
    /// choose one by matching the server's excel id against a CMNCMD.BuildingSort value.
    /// </summary>
    public GameObject CastleObj;
    public GameObject UniversityObj;
    public GameObject WareHouseObj;
    public GameObject BarrackObj;
    /// <summary>
    /// MintObj must hold children named Mint0 up to Mint(MintNum-1), because InitialMint finds them
    /// by those names rather than creating them.
    /// </summary>
    public GameObject MintObj;
    public GameObject CityWallObj;
    public GameObject WorkShopObj;
    public GameObject MarketObj; 
    /// <summary>
    /// Parent for the resource tiles that InitialResBuilding clones from Res_Tile and places on the
    /// map.
    /// </summary>
    public GameObject ResObj;

    /// <summary>
    /// Build queue keyed by ulong event id. Its BuildingTEUnit values have nLeftTime2 turned into
    /// an absolute end time, meaning the remaining time plus
    /// DataConvert.DateTimeToInt(DateTime.Now) at the moment the entry is stored. Count is the used
    /// figure in the queue label. Lookups must pass a ulong, because a boxed value of another
    /// integer type is a different Hashtable key.
    /// </summary>
    public static System.Collections.Hashtable BuildingTeMap = new System.Collections.Hashtable();

    //  std resource number
    public static int MintNum = 5;
    /// <summary>
    /// Number of resource tiles InitialResBuilding creates. That method indexes a 30-entry position
    /// array with the tile number, so this value must not go above 30.
    /// </summary>
    public static int ResNum = 30;
    public static int MinJuNum = 8;
    public static int JinKuangNum = 8;

    /// <summary>
    /// Tile tables keyed by int auto id, which is the level-1 table row's BeginID plus the tile
    /// index, with the tile GameObject as value. Every lookup casts the server's uint id to int
    /// first, since a boxed uint would not equal an int key. A missing id reads back as null, and
    /// the handlers check for that before use.
    /// </summary>
    public static System.Collections.Hashtable Mint_Map = new System.Collections.Hashtable();
    public static System.Collections.Hashtable Res_Map = new System.Collections.Hashtable();

    public static uint CastleLevel; //  城堡级别
    public static uint UniversityLevel;
    /// <summary>
    /// Read by CalResCapacity to choose the warehouse storage row that is added to every capacity
    /// total.
    /// </summary>
    public static uint WareHouseLevel;
    public static uint BarrackLevel;
    public static uint CityWallLevel;
    public static uint WorkShopLevel;
    public static uint MarketLevel;
    /// <summary>
    /// Prefab cloned once per resource tile. Each clone must carry a ResBuilding component, because
    /// InitialResBuilding calls it straight away.
    /// </summary>
    public GameObject Res_Tile;

    private string jinkuangnum_str;
    public static long WorldTimeModify = 0; // 本地时间 - 世界时间
    /// <summary>
    /// Set from the nTimeIntervalLocalToGMT2 field of the server time reply in
    /// BeginWorldTimeCutDown.
    /// </summary>
    public static int TimeOffset = 0;
    /// <summary>
    /// Stays inactive until the first server time reply. After that the WorldTimeCutDown coroutine
    /// rewrites it every two seconds.
    /// </summary>
    public UILabel WorldTime;
    public UILabel max_force_label;

    public UIDraggablePanel drag_panel;

    public GameObject DrawBtn;

    public static int UnreadNum = 1;

    public static bool IsOpenMoreGame = false;

    public tk2dAnimatedSprite box_anim;

    public GameObject FreeGemBtn;

    /// <summary>
    /// Text is written only by ShowBuildingQueue as queued count over TotalBuildNum.
    /// </summary>
    public UILabel BuildQueue_label;

    public GameObject TimeHalfIcon;

    public GameObject LimitShopObj;
    public UISprite LimitItemIcon;

    /// <summary>
    /// Signature for a listener that is told the auto id of a building whose construction has just
    /// completed.
    /// </summary>
    public delegate void BuildFinishDelegate(uint AutoID);
    /// <summary>
    /// Static, so any class can assign a handler. It is invoked after ProcessBuidFinish or a
    /// successful ReqInstantBuildRst has updated the building, and it is skipped while null.
    /// </summary>
    public static BuildFinishDelegate BuildFinishCallBack = null;


    /// <summary>
    /// Runs before Start, so the tile tables and the idle state of the city buildings exist before
    /// any server reply is decoded into them.
    /// </summary>
    void Awake()
    {
        InitialMint();
        InitialResBuilding();
        InitialOtherBuilding();
    }

    // 建筑状态
    public struct BuildingStateInfo
    {
        public uint ExcelID;
        public uint AutoID;
        public ulong EventID;
        public uint Level;
        public uint BuildState;
        public int BuildEndTime;
        public int BuildTotalTime;
    }

    /// <summary>
    /// Timer data handed to a building's InitialTimeTe. Unlike BuildingTeMap entries, LeftTime here
    /// is the remaining time, and TotalTime is the whole build length.
    /// </summary>
    public struct TimeTeUnit
    {
        public uint ExcelID;
        public ulong EventID;
        public uint AutoID;
        public uint BuildState;
        public uint TotalTime;//总共需要建造的时间
        public uint LeftTime; //离建造完成还要剩余的时间
    }

	/// <summary>
	/// BuildingTeMap is cleared before the queue request because ProcessBuidTeList fills it with
	/// Hashtable.Add, which throws on an event id that is already present. Both list requests go
	/// out together, and their replies are decoded later in ProcessBuidingList and
	/// ProcessBuidTeList.
	/// </summary>
	void Start ()
    {
        BuildingTeMap.Clear();

        GetBuildingList();
        GetBuildingTEList();

        GetWorldTime();

        ManageFreeGemBtn();

        drag_panel.ResetPosition();
	}

    /// <summary>
    /// Puts every mint tile, resource tile and city building back to its empty or idle state.
    /// Unlike Awake, it does not recreate tiles or rebuild Mint_Map and Res_Map, so auto ids and
    /// tile objects stay as they are.
    /// </summary>
    public void InitialBuildingState( )
    {
        InitialMintState();
        InitialResState();
        InitialOtherBuilding();
    }

    // 向服务器发送获取建筑列表，只发送一次
    public void GetBuildingList()
    {
        // Sends only the two header fields. The server's reply is decoded by ProcessBuidingList.
        CTS_GAMECMD_GET_BUILDING_LIST_T BuildListMsg;
        BuildListMsg.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
        BuildListMsg.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_BUILDING_LIST;

        TcpMsger.SendLogicData<CTS_GAMECMD_GET_BUILDING_LIST_T>(BuildListMsg);
    }

    // 向服务器发送获取建筑队列
    public void GetBuildingTEList()
    {
        // Header-only request. The reply, a list of queued build events, is decoded by
        // ProcessBuidTeList.
        CTS_GAMECMD_GET_BUILDING_TE_LIST_T BuildTeListMsg;
        BuildTeListMsg.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
        BuildTeListMsg.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_BUILDING_TE_LIST;

        TcpMsger.SendLogicData<CTS_GAMECMD_GET_BUILDING_TE_LIST_T>(BuildTeListMsg);
    }


    // 初始化城市建筑
    void InitialOtherBuilding()
    {
        // Only the seven city objects are reset here. Tile states are reset separately by
        // InitialMintState and InitialResState.
        CastleObj.GetComponent<CityBuilding>().build_state = (uint)BuildingState.IDLE;
        UniversityObj.GetComponent<CityBuilding>().build_state = (uint)BuildingState.IDLE;
        BarrackObj.GetComponent<CityBuilding>().build_state = (uint)BuildingState.IDLE;
        WareHouseObj.GetComponent<CityBuilding>().build_state = (uint)BuildingState.IDLE;
        CityWallObj.GetComponent<CityBuilding>().build_state = (uint)BuildingState.IDLE;
        WorkShopObj.GetComponent<CityBuilding>().build_state = (uint)BuildingState.IDLE;
        MarketObj.GetComponent<CityBuilding>().build_state = (uint)BuildingState.IDLE;
    }

    /// <summary>
    /// Maps the existing MintObj children onto consecutive auto ids starting at the BeginID of the
    /// level-1 RES_MINT table row. For example, with BeginID 100 and MintNum 5, children Mint0 to
    /// Mint4 get auto ids 100 to 104 and the same int keys in Mint_Map. If the table has no
    /// RES_MINT entry, nothing is mapped and Mint_Map stays empty.
    /// </summary>
    void InitialMint()
    {
        // Clearing first keeps Mint_Map.Add from throwing on keys left by an earlier call.
        Mint_Map.Clear();
        if (CommonMB.BuildingInfo_Map.Contains(EXCEL_ID.RES_MINT))
        {
            BuildingInfo mint_build = U3dCmn.GetBuildingInfoFromMb(EXCEL_ID.RES_MINT, 1);
            for (int num = 0; num < MintNum; num++)
            {
                string str = "Mint" + num;
                GameObject go = U3dCmn.GetChildObjByName(MintObj, str);
                ResBuilding resbuilding = go.GetComponent<ResBuilding>();
                // The excel id, auto id and EMPTY state are assigned after InitialData. Whatever
                // InitialData sets, these three values are the ones left in place.
                resbuilding.InitialData();
                resbuilding.excel_id = EXCEL_ID.RES_MINT;
                resbuilding.auto_id = (uint)(mint_build.BeginID + num);
                resbuilding.build_state = (uint)BuildingState.EMPTY;
                Mint_Map.Add((int)mint_build.BeginID + num, go);
            }
        }
    }

    // 初始化铜钱状态
    void InitialMintState()
    {
        // Only the build state is reset. Each tile keeps its auto id, excel id and place in
        // Mint_Map.
        foreach (DictionaryEntry de in Mint_Map)
        {
            GameObject mint_go = (GameObject)de.Value;
            ResBuilding mint = mint_go.GetComponent<ResBuilding>();
            mint.build_state = (uint)BuildingState.EMPTY;
        }
    }

    // 资源地
    void InitialResBuilding()
    {
        // Fixed local positions for the resource tiles on the city map. Tile num is placed at
        // pos[num], so the array length caps ResNum at 30.
        Vector3[] pos = new Vector3[30];

        pos[0] = new Vector3(38.69f, 97.4f, 0);
        pos[1] = new Vector3(-8.2f, 72.88f, 0);
        pos[2] = new Vector3(-53.3f, 51, 0);
        pos[3] = new Vector3(264.5f, 31, 0);
        pos[4] = new Vector3(216.9f, 7.95f, 0);
        pos[5] = new Vector3(168.58f, -16.2f, 0);
        pos[6] = new Vector3(-111.9f, 108.3f, 0);
        pos[7] = new Vector3(-159.2f, 83.7f, 0);
        pos[8] = new Vector3(-245.1f, 39.2f, 0);
        pos[9] = new Vector3(-201.7f, 15.9f, 0);
        pos[10] = new Vector3(-152.2f, -6.9f, 0);
        pos[11] = new Vector3(-106.5f, -28.57f, 0);
        pos[12] = new Vector3(5.9f, -75.4f, 0);
        pos[13] = new Vector3(52.7f, -95.6f, 0);
        pos[14] = new Vector3(104, -116.5f, 0);
        pos[15] = new Vector3(-245.6f, -8.6f, 0);
        pos[16] = new Vector3(-201.23f, -29.714f, 0);
        pos[17] = new Vector3(-153.43f, -52.8f, 0);
        pos[18] = new Vector3(-38.3f, -102.2f, 0);
        pos[19] = new Vector3(7.1f, -123.5f, 0);
        pos[20] = new Vector3(56.1f, -144.09f, 0);
        pos[21] = new Vector3(-245.4f, -55.2f, 0);
        pos[22] = new Vector3(-197.89f, -76.343f, 0);
        pos[23] = new Vector3(-82.2f, -128, 0);
        pos[24] = new Vector3(-36.2f, -148.7f, 0);
        pos[25] = new Vector3(-241.4f, -101.5f, 0);
        pos[26] = new Vector3(-126.1f, -153.8f, 0);
        pos[27] = new Vector3(283.2f, -78.1f, 0);
        pos[28] = new Vector3(238.6f, -101.8f, 0);
        pos[29] = new Vector3(287.6f, -124.7f, 0);


        // Clearing first keeps Res_Map.Add from throwing on keys left by an earlier call.
        Res_Map.Clear();
        // Tiles are created only if the FARM sort has table rows. The BeginID of the level-1 FARM
        // row becomes the first auto id, and tile num gets BeginID plus num.
        if (CommonMB.BuildingInfo_Map.Contains((int)CMNCMD.BuildingSort.FARM))
        {
            BuildingInfo res_build = U3dCmn.GetBuildingInfoFromMb((int)CMNCMD.BuildingSort.FARM, 1);
            for (int num = 0; num < ResNum; num++)
            {
                // Each tile is a new clone parented under ResObj, named Tile0, Tile1 and so on,
                // and shown at half scale. Unlike the mint tiles, no excel_id is assigned at this
                // point.
                GameObject go = NGUITools.AddChild(ResObj, Res_Tile);
                string str = "Tile" + num;
                go.name = str;
                go.transform.localScale = new Vector3(0.5f, 0.5f, 1.0f);
                go.transform.localPosition = pos[num];
                ResBuilding resbuilding = go.GetComponent<ResBuilding>();
                resbuilding.InitialData();
                resbuilding.auto_id = (uint)(res_build.BeginID + num);
                resbuilding.build_state = (uint)BuildingState.EMPTY;
                Res_Map.Add((int)res_build.BeginID + num, go);
            }
        }
    }

    // 初始化资源地状态
    void InitialResState()
    {
        foreach (DictionaryEntry de in Res_Map)
        {
            GameObject res_go = (GameObject)de.Value;
            ResBuilding res = res_go.GetComponent<ResBuilding>();
            res.build_state = (uint)BuildingState.EMPTY;
        }
    }

    /// <summary>
    /// Counts built tiles of one sort. For RES_MINT it counts mint tiles with now_level above zero.
    /// For FARM, SAWMILL or SMELTER it counts resource tiles whose excel_id equals the sort and
    /// whose level is above zero. For example, three farms at level 2 and one unbuilt farm tile
    /// give 3 for FARM. Any other sort, including every city building, gives 0.
    /// </summary>
    public static int GetBuildingNum(int building_sort)
    {
        int num = 0;

        if (building_sort == EXCEL_ID.RES_MINT)
        {
            foreach (DictionaryEntry de in Mint_Map)
            {
                GameObject mint_go = (GameObject)de.Value;
                ResBuilding mint = mint_go.GetComponent<ResBuilding>();
                if (mint.now_level > 0)
                {
                    num++;
                }
            }
        }
        else if (building_sort == (uint)CMNCMD.BuildingSort.SMELTER || building_sort == (uint)CMNCMD.BuildingSort.SAWMILL || building_sort == (uint)CMNCMD.BuildingSort.FARM)
        {
            foreach (DictionaryEntry de in Res_Map)
            {
                GameObject res_go = (GameObject)de.Value;
                ResBuilding resBuild = res_go.GetComponent<ResBuilding>();
                if (resBuild.excel_id == building_sort && resBuild.now_level > 0)
                {
                    num++;
                }
            }
        }

        return num;
    }

    // 获取成熟矿地
    public static int GetRipeJinKuangNum()
    {
        int num = 0;

        return num;
    }


    /// <summary>
    /// Opens the ShaoTaWin prefab only if the lookup returns an object, then asks it to show itself
    /// through SendMessage. Unity logs an error if no component on it has a RevealPanel method.
    /// </summary>
    void OpenShaoTaWin()
    {
        GameObject go = U3dCmn.GetObjFromPrefab("ShaoTaWin");
        if(go != null)
        {
            go.SendMessage("RevealPanel");
        }
    }

    public void OpenWorkShopWin() 
    {
        // Delegates to the workshop's CityBuilding component, which owns the window logic for that
        // building.
        WorkShopObj.GetComponent<CityBuilding>().OpenWorkShopWin();
    }

    void OpenArmyInfoWin() 
    {
        ArmyInfoWin.OpenWindow();
    }

    /// <summary>
    /// Lottery data is requested only when the window actually opened. The draw button's pulsing is
    /// stopped in either case.
    /// </summary>
    void OpenDrawWin()
    {
        GameObject go = DrawInfoWin.OpenWindow();
        if (go != null)
        {
            go.GetComponent<DrawInfoWin>().GetDrawLottery();
        }

        CloseDrawAnim();
    }

    /// <summary>
    /// The free gem button is shown only when the CD_CHARGE01_TIME common define equals exactly 1.
    /// Any other value hides it. Start calls this once.
    /// </summary>
    void ManageFreeGemBtn()
    {
        int free_gem_time = U3dCmn.GetCmnDefNum((uint)CommonDefineID.CD_CHARGE01_TIME);

        if(free_gem_time == 1)
        {
            FreeGemBtn.SetActive(true);
        }
        else
        {
            FreeGemBtn.SetActive(false);
        }
    }

    void OpenFreeGemWin() 
    {
        FreeGemWin.OpenWindow();
    }
   
    void OpenEventWin() 
    {
        EventWin.OpenWindow();
    }

    void OpenVP()
    {
        GameObject go = VPLaunchWin.OpenWindow();
        go.GetComponent<VPLaunchWin>().InitialData();

    }

    void OpenWC()
    {
        
        int open_level = U3dCmn.GetCmnDefNum((uint)CommonDefineID.CD_OPEN_SXT_LEVEL);
        // The feature opens only from the level in CD_OPEN_SXT_LEVEL.
        if (CommonData.player_online_info.Level < open_level)
        {
            U3dCmn.ShowWarnWindow(string.Format(U3dCmn.GetWarnErrTipFromMB(WarnErrID.WEI_OPEN_SXT_LEVEL), open_level));
            return;
        }
        
        BTManager.instance.OpenBTStageWin();
    }

    void OpenItemsWin()
    {
        ItemsWin.OpenWindow();
    }

    void OpenCharInfoWin()
    {
        CharInfoWin.OpenWindow();
    }

    void OpenMessageWin()
    {
        MessageWin.OpenWindow();
    }
    void OpenKingdomStatusWin()
    {
        KingdomStatusWin.OpenWindow();
    }

    void OpenKingdomStatusBuildPanel()
    {
        // The static flag is set before the window opens, so it is already in place when
        // KingdomStatusWin initialises.
        KingdomStatusWin.show_build_panel = true;
        KingdomStatusWin.OpenWindow();
    }

    void OpenVIPInfoWin()
    {
        VIPInfoWin.OpenWindow();
    }

    /// <summary>
    /// Same gate as OpenWC, but read from CD_OPEN_ARENA_LEVEL. Below that level only a warning,
    /// formatted with the required level, appears. For example, with the define at 10, a level 9
    /// player sees the warning and the arena stays closed, while level 10 opens it.
    /// </summary>
    public void OpenArenaWin()
    {
        int open_level = U3dCmn.GetCmnDefNum((uint)CommonDefineID.CD_OPEN_ARENA_LEVEL);
        if (CommonData.player_online_info.Level < open_level)
        {
            U3dCmn.ShowWarnWindow(string.Format(U3dCmn.GetWarnErrTipFromMB(WarnErrID.WEI_OPEN_ARENA_LEVEL), open_level));
            return;
        }
        
        ArenaWin.OpenWindow();
    }

    public void OpenLimitShopWin()
    {
        // Opening the limited shop also stops the box animation loop and resets it to its first
        // frame through ShowBoxAnim(false).
        LimitShopManager.Instance.OpenLimitShopWin();
        ShowBoxAnim(false);
    }

    void OpenRechargeWin() 
    {
        RechargeWinApple.OpenWindow();
    }


    // 处理获得建筑列表的消息
    public void ProcessBuidingList(byte[] buff)
    {
        // The reply is a fixed header followed by nNum2 BuildingUnit records. Only result 0 is
        // processed, and any other result leaves every building untouched.
        STC_GAMECMD_GET_BUILDING_LIST_T STCBuildingListT = DataConvert.ByteToStruct<STC_GAMECMD_GET_BUILDING_LIST_T>(buff);
        if (STCBuildingListT.nRst1 == 0)
        {
            // The header size marks where the records begin. Everything after it is copied into
            // its own array and decoded. For example, a 92-byte reply with a 12-byte header leaves
            // 80 bytes, read as nNum2 records.
            int SizeofSimple = U3dCmn.GetSizeofSimpleStructure<STC_GAMECMD_GET_BUILDING_LIST_T>();
            int lenOfStructure = buff.Length - SizeofSimple;
            byte[] bufferOfUnits = new byte[lenOfStructure];
            Array.Copy(buff, SizeofSimple, bufferOfUnits, 0, lenOfStructure);
            BuildingUnit[] units = DataConvert.ByteToStructArray<BuildingUnit>(bufferOfUnits, STCBuildingListT.nNum2);
            for (int i = 0; i < units.Length; i++)
            {
                switch (units[i].nExcelID2)
                {
                    // A castle record also sets up the tiles. InitialResTile receives the castle
                    // level, so the tile counts allowed at that level are initialised.
                    case (uint)CMNCMD.BuildingSort.CASTLE:
                        CastleObj.GetComponent<CityBuilding>().InitialData(units[i]);
                        InitialResTile((int)units[i].nLevel3);
                        break;
                    case (uint)CMNCMD.BuildingSort.UNIVERSITY:
                        UniversityObj.GetComponent<CityBuilding>().InitialData(units[i]);
                        break;
                    case (uint)CMNCMD.BuildingSort.BARRACK:
                        BarrackObj.GetComponent<CityBuilding>().InitialData(units[i]);
                        break;
                    case (uint)CMNCMD.BuildingSort.WAREHOUSE:
                        WareHouseObj.GetComponent<CityBuilding>().InitialData(units[i]);
                        break;
                    case (uint)CMNCMD.BuildingSort.WORKSHOP:
                        WorkShopObj.GetComponent<CityBuilding>().InitialData(units[i]);
                        break;
                    case (uint)CMNCMD.BuildingSort.CITYWALL:
                        CityWallObj.GetComponent<CityBuilding>().InitialData(units[i]);
                        break;
                    case (uint)CMNCMD.BuildingSort.MARKET:
                        MarketObj.GetComponent<CityBuilding>().InitialData(units[i]);
                        break;
                    // Resource and mint records are matched by auto id, not by position. An id
                    // with no tile reads back as null from the Hashtable and the record is
                    // skipped, and sorts not listed are skipped too.
                    case (uint)CMNCMD.BuildingSort.FARM: 
                    case (uint)CMNCMD.BuildingSort.SAWMILL: 
                    case (uint)CMNCMD.BuildingSort.SMELTER:
                        {
                            GameObject go = (GameObject)Res_Map[(int)units[i].nAutoID1];
                            if (go != null)
                            {
                                go.GetComponent<ResBuilding>().InitialBuilding(units[i]);
                            }
                            break;
                        }
                    case EXCEL_ID.RES_MINT:
                        {
                            GameObject go = (GameObject)Mint_Map[(int)units[i].nAutoID1];
                            if (go != null)
                            {
                                go.GetComponent<ResBuilding>().InitialBuilding(units[i]);
                            }
                            break;
                        }
                    default:
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Uses the castle table row for the given level. Its MintNum and ResNum, not the static fields
    /// with the same names, say how many tiles from the first auto id onward get InitialTile. For
    /// example, a row with MintNum 2 and ResNum 6 initialises the mints at BeginID and BeginID+1
    /// and the first six resource tiles. An unknown level does nothing. Every resource tile is
    /// passed the FARM type here. The row counts must not exceed the tiles built in Awake, since
    /// each looked-up tile is used without a null check.
    /// </summary>
    public void InitialResTile(int castle_level)
    {
        if (CommonMB.CastleInfo_Map.Contains((uint)castle_level))
        {
            CastleInfo castle_mb = (CastleInfo)CommonMB.CastleInfo_Map[(uint)castle_level];
            // 基础铜钱地个数
            for (int i = 0; i < castle_mb.MintNum; i++)
            {
                // The level-1 RES_MINT row is fetched again on each pass. Its BeginID is the same
                // every time, so only i moves the auto id.
                int auto_id = (int)U3dCmn.GetBuildingInfoFromMb(EXCEL_ID.RES_MINT, 1).BeginID + i;
                GameObject mint_go = (GameObject)Mint_Map[auto_id];
                ResBuilding mint_resbuilding = mint_go.GetComponent<ResBuilding>();
                mint_resbuilding.InitialTile(EXCEL_ID.RES_MINT);
            }

            for (int i = 0; i < castle_mb.ResNum; i++)
            {
                int auto_id = (int)U3dCmn.GetBuildingInfoFromMb((int)CMNCMD.BuildingSort.FARM, 1).BeginID + i;
                GameObject res_go = (GameObject)Res_Map[auto_id];
                ResBuilding res_resbuilding = res_go.GetComponent<ResBuilding>();
                res_resbuilding.InitialTile((uint)CMNCMD.BuildingSort.FARM);
            }
        }
    }

    // 处理获得建筑队列的消息
    public void ProcessBuidTeList(byte[] buff)
    {
        // Same header-and-records layout as the building list, here with BuildingTEUnit records. A
        // non-zero result is ignored, and the queue map and label stay as they were.
        STC_GAMECMD_GET_BUILDING_TE_LIST_T BuildingTEList = DataConvert.ByteToStruct<STC_GAMECMD_GET_BUILDING_TE_LIST_T>(buff);
        if (BuildingTEList.nRst1 == 0)
        {
            int SizeofSimple = U3dCmn.GetSizeofSimpleStructure<STC_GAMECMD_GET_BUILDING_TE_LIST_T>();
            int lenOfStructure = buff.Length - SizeofSimple;
            byte[] bufferOfUnits = new byte[lenOfStructure];
            Array.Copy(buff, SizeofSimple, bufferOfUnits, 0, lenOfStructure);
            BuildingTEUnit[] units = DataConvert.ByteToStructArray<BuildingTEUnit>(bufferOfUnits, BuildingTEList.nNum2);
            for (int i = 0; i < units.Length; i++)
            {

                switch (units[i].nExcelID5)
                {
                    // Each city building case copies the record into a TimeTeUnit, with LeftTime
                    // as the remaining time from the server, and hands it to that building's
                    // InitialTimeTe. The city building cases differ only in the target object.
                    case (uint)CMNCMD.BuildingSort.CASTLE:
                        {
                            TimeTeUnit TimeObj;
                            TimeObj.BuildState = units[i].nType7;
                            TimeObj.LeftTime = units[i].nLeftTime2;
                            TimeObj.TotalTime = units[i].nTotalTime3;
                            TimeObj.ExcelID = units[i].nExcelID5;
                            TimeObj.EventID = units[i].nEventID1;
                            TimeObj.AutoID = units[i].nAutoID4;
                            CastleObj.GetComponent<CityBuilding>().InitialTimeTe(TimeObj);               
                            break;
                        }
                    case (uint)CMNCMD.BuildingSort.UNIVERSITY:
                        {
                            TimeTeUnit TimeObj;
                            TimeObj.BuildState = units[i].nType7;
                            TimeObj.LeftTime = units[i].nLeftTime2;
                            TimeObj.TotalTime = units[i].nTotalTime3;
                            TimeObj.ExcelID = units[i].nExcelID5;
                            TimeObj.EventID = units[i].nEventID1;
                            TimeObj.AutoID = units[i].nAutoID4;
                            UniversityObj.GetComponent<CityBuilding>().InitialTimeTe(TimeObj);
                            break;
                        }
                    case (uint)CMNCMD.BuildingSort.WAREHOUSE:
                        {
                            TimeTeUnit TimeObj;
                            TimeObj.BuildState = units[i].nType7;
                            TimeObj.LeftTime = units[i].nLeftTime2;
                            TimeObj.TotalTime = units[i].nTotalTime3;
                            TimeObj.ExcelID = units[i].nExcelID5;
                            TimeObj.EventID = units[i].nEventID1;
                            TimeObj.AutoID = units[i].nAutoID4;
                            WareHouseObj.GetComponent<CityBuilding>().InitialTimeTe(TimeObj);               
                            break;
                        }
                    case (uint)CMNCMD.BuildingSort.WORKSHOP:
                        {
                            TimeTeUnit TimeObj;
                            TimeObj.BuildState = units[i].nType7;
                            TimeObj.LeftTime = units[i].nLeftTime2;
                            TimeObj.TotalTime = units[i].nTotalTime3;
                            TimeObj.ExcelID = units[i].nExcelID5;
                            TimeObj.EventID = units[i].nEventID1;
                            TimeObj.AutoID = units[i].nAutoID4;
                            WorkShopObj.GetComponent<CityBuilding>().InitialTimeTe(TimeObj);
                            break;
                        }
                    case (uint)CMNCMD.BuildingSort.BARRACK:
                        {
                            TimeTeUnit TimeObj;
                            TimeObj.BuildState = units[i].nType7;
                            TimeObj.LeftTime = units[i].nLeftTime2;
                            TimeObj.TotalTime = units[i].nTotalTime3;
                            TimeObj.ExcelID = units[i].nExcelID5;
                            TimeObj.EventID = units[i].nEventID1;
                            TimeObj.AutoID = units[i].nAutoID4;
                            BarrackObj.GetComponent<CityBuilding>().InitialTimeTe(TimeObj);               
                            break;
                        }
                    case (uint)CMNCMD.BuildingSort.CITYWALL:
                        {
                            TimeTeUnit TimeObj;
                            TimeObj.BuildState = units[i].nType7;
                            TimeObj.LeftTime = units[i].nLeftTime2;
                            TimeObj.TotalTime = units[i].nTotalTime3;
                            TimeObj.ExcelID = units[i].nExcelID5;
                            TimeObj.EventID = units[i].nEventID1;
                            TimeObj.AutoID = units[i].nAutoID4;
                            CityWallObj.GetComponent<CityBuilding>().InitialTimeTe(TimeObj);              
                            break;
                        }
                    case (uint)CMNCMD.BuildingSort.MARKET:
                        {
                            TimeTeUnit TimeObj;
                            TimeObj.BuildState = units[i].nType7;
                            TimeObj.LeftTime = units[i].nLeftTime2;
                            TimeObj.TotalTime = units[i].nTotalTime3;
                            TimeObj.ExcelID = units[i].nExcelID5;
                            TimeObj.EventID = units[i].nEventID1;
                            TimeObj.AutoID = units[i].nAutoID4;
                            MarketObj.GetComponent<CityBuilding>().InitialTimeTe(TimeObj);                
                            break;
                        }
                    // Resource tiles are found by nAutoID4. A record for an unknown tile updates
                    // no tile, but it is still added to BuildingTeMap below.
                    case (uint)CMNCMD.BuildingSort.SAWMILL:
                    case (uint)CMNCMD.BuildingSort.SMELTER:
                    case (uint)CMNCMD.BuildingSort.FARM:
                        {
                            GameObject go = (GameObject)Res_Map[(int)units[i].nAutoID4];
                            if (go != null)
                            {
                                TimeTeUnit TimeObj;
                                TimeObj.BuildState = units[i].nType7;
                                TimeObj.LeftTime = units[i].nLeftTime2;
                                TimeObj.TotalTime = units[i].nTotalTime3;
                                TimeObj.ExcelID = units[i].nExcelID5;
                                TimeObj.EventID = units[i].nEventID1;
                                TimeObj.AutoID = units[i].nAutoID4;
                                go.GetComponent<ResBuilding>().InitialTimeTe(TimeObj);
                            }
                            break;
                        }
                    case EXCEL_ID.RES_MINT:
                        {
                            GameObject go = (GameObject)Mint_Map[(int)units[i].nAutoID4];
                            if (go != null)
                            {
                                TimeTeUnit TimeObj;
                                TimeObj.BuildState = units[i].nType7;
                                TimeObj.LeftTime = units[i].nLeftTime2;
                                TimeObj.TotalTime = units[i].nTotalTime3;
                                TimeObj.ExcelID = units[i].nExcelID5;
                                TimeObj.EventID = units[i].nEventID1;
                                TimeObj.AutoID = units[i].nAutoID4;
                                go.GetComponent<ResBuilding>().InitialTimeTe(TimeObj);
                            }
                            break;
                        }
                    default:
                        break;
                }

                // Every record, matched or not, is stored with nLeftTime2 turned into an end time.
                // For example, 300 left while the clock reads 1000 stores 1300. Hashtable.Add
                // throws if the event id is already in the map, which is why Start clears it
                // before the request.
                BuildingTEUnit te_unit = units[i];
                te_unit.nLeftTime2 = units[i].nLeftTime2 + (uint)DataConvert.DateTimeToInt(DateTime.Now);
                BuildingTeMap.Add(units[i].nEventID1, te_unit);
            }

            // The label is drawn once, after all records are stored, so it shows their full count
            // against TotalBuildNum.
            ShowBuildingQueue();
        }
    }

    // 建造请求
    public void ReqBuild(uint building_type, uint auto_id)
    {
        // Sends the build request for one building and registers the command id with
        // LoadingManager. The reply is handled in ReqBuidRst.
        CTS_GAMECMD_BUILD_BUILDING_T BuildMsg;
        BuildMsg.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
        BuildMsg.nGameCmd2 = (uint)GAME_MSG.GAMECMD_BUILD_BUILDING;
        BuildMsg.nExcelID3 = building_type;
        BuildMsg.nAutoID4 = auto_id;
        TcpMsger.SendLogicData<CTS_GAMECMD_BUILD_BUILDING_T>(BuildMsg);
        LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_BUILD_BUILDING);
    }
    // 建造请求返回
     public void ReqBuidRst(byte[] buff)
     {
        // nRst1 selects the path. 0 starts the build. The three negative codes below share the
        // no-resource warning. A full queue opens LackBuildQueueWin. Any other value is ignored.
        STC_GAMECMD_BUILD_BUILDING_T STCBuildingT = DataConvert.ByteToStruct<STC_GAMECMD_BUILD_BUILDING_T>(buff);
        switch (STCBuildingT.nRst1)
        {
            case 0:
                // The reply carries the food, wood and ore left after the cost, and these replace
                // the local totals before the building starts its countdown.
                RefreshResource(STCBuildingT.nFood8, STCBuildingT.nWood9, STCBuildingT.nOre10);
                // City buildings are chosen by nExcelID4, and mint or resource tiles by nAutoID5.
                // Each receives the whole reply to start its countdown, and a tile id that matches
                // nothing is skipped.
                switch (STCBuildingT.nExcelID4)
                {
                    case (uint)CMNCMD.BuildingSort.CASTLE:
                        CastleObj.GetComponent<CityBuilding>().BuildBeginCountdown(STCBuildingT);
                        break;
                    case (uint)CMNCMD.BuildingSort.UNIVERSITY:
                        UniversityObj.GetComponent<CityBuilding>().BuildBeginCountdown(STCBuildingT);
                        break;
                    case (uint)CMNCMD.BuildingSort.WAREHOUSE:
                        WareHouseObj.GetComponent<CityBuilding>().BuildBeginCountdown(STCBuildingT);
                        break;
                    case (uint)CMNCMD.BuildingSort.WORKSHOP:
                        WorkShopObj.GetComponent<CityBuilding>().BuildBeginCountdown(STCBuildingT);
                        break;
                    case (uint)CMNCMD.BuildingSort.BARRACK:
                        BarrackObj.GetComponent<CityBuilding>().BuildBeginCountdown(STCBuildingT);
                        break;
                    case (uint)CMNCMD.BuildingSort.CITYWALL:
                        CityWallObj.GetComponent<CityBuilding>().BuildBeginCountdown(STCBuildingT);
                        break;
                    case (uint)CMNCMD.BuildingSort.MARKET:
                        MarketObj.GetComponent<CityBuilding>().BuildBeginCountdown(STCBuildingT);
                        break;
                    case EXCEL_ID.RES_MINT:
                        {
                            GameObject go = (GameObject)Mint_Map[(int)STCBuildingT.nAutoID5];
                            if (go != null)
                            {
                                go.GetComponent<ResBuilding>().BuildBeginCountdown(STCBuildingT);
                            }
                            break;
                        }
                    case (uint)CMNCMD.BuildingSort.FARM:
                    case (uint)CMNCMD.BuildingSort.SAWMILL:
                    case (uint)CMNCMD.BuildingSort.SMELTER:
                        {
                            GameObject go = (GameObject)Res_Map[(int)STCBuildingT.nAutoID5];
                            if (go != null)
                            {
                                go.GetComponent<ResBuilding>().BuildBeginCountdown(STCBuildingT);
                            }
                            break;
                        }
                }
                // The queue entry is built from the reply. nUseTime3 is both the total time and,
                // added to the current clock, the end time. For example, a use time of 600 at
                // clock 2000 stores end 2600 and total 600.
                BuildingTEUnit te_unit = new BuildingTEUnit();
                te_unit.nEventID1 = STCBuildingT.nEventID2;
                te_unit.nLeftTime2 = STCBuildingT.nUseTime3 + (uint)DataConvert.DateTimeToInt(DateTime.Now);
                te_unit.nTotalTime3 = STCBuildingT.nUseTime3;
                te_unit.nAutoID4 = STCBuildingT.nAutoID5;
                te_unit.nExcelID5 = STCBuildingT.nExcelID4;
                te_unit.nLevel6 = STCBuildingT.nLevel6;
                te_unit.nType7 = STCBuildingT.nType7;

                // Add throws if the server's event id is already in the map.
                BuildingTeMap.Add(te_unit.nEventID1, te_unit);

                // KingdomStatusWin is told to rebuild through SendMessage, and then the label
                // shows the new count.
                U3dCmn.SendMessage("KingdomStatus/KingdomStatusWin", "InitialData", null);

                ShowBuildingQueue();
                break;
            case -20:
            case -10:
            case -5:
                U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB(WarnErrID.WEI_NO_RESOURCE));
                break;
            // The window receives the excel id, level and auto id of the build that was refused
            // because the queue was full.
            case (int)STC_GAMECMD_BUILD_BUILDING_T.enum_rst.RST_BUILD_QUEUE_FULL:
                {
                    GameObject win = LackBuildQueueWin.OpenWindow();
                    if (win != null)
                    {
                        win.GetComponent<LackBuildQueueWin>().InitialData(STCBuildingT.nExcelID4, STCBuildingT.nLevel6, STCBuildingT.nAutoID5);
                    }
                    
                    break;
                }
            default:
                break;
        }
     }
     /// <summary>
     /// Same request shape as ReqBuild, but with the direct build command. The reply is handled in
     /// ReqInstantBuildRst.
     /// </summary>
     public void ReqInstantBuild(uint building_type, uint auto_id)
     {
        CTS_GAMECMD_DIRECT_BUILD_BUILDING_T NowDirectBuild;
        NowDirectBuild.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
        NowDirectBuild.nGameCmd2 = (uint)GAME_MSG.GAMECMD_DIRECT_BUILD_BUILDING;
        NowDirectBuild.nExcelID3 = building_type;
        NowDirectBuild.nAutoID4 = auto_id;
        TcpMsger.SendLogicData<CTS_GAMECMD_DIRECT_BUILD_BUILDING_T>(NowDirectBuild);
        LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_DIRECT_BUILD_BUILDING);
     }
     public void ReqInstantBuildRst(byte[] buff)
     {
        // 这里建造消息完成后回复的是STC_GAMECMD_DIRECT_BUILD_BUILDING_T
        STC_GAMECMD_DIRECT_BUILD_BUILDING_T STCDirectBuild = DataConvert.ByteToStruct<STC_GAMECMD_DIRECT_BUILD_BUILDING_T>(buff);
        switch (STCDirectBuild.nRst1)
        {
            case 0:
                // Diamonds are taken off the local total by the amount in the reply, and then the
                // player UI is redrawn.
                CommonData.player_online_info.Diamond -= STCDirectBuild.nDiamond4;
                PlayerInfoManager.instance.RefreshPlayerDataUI();

                switch (STCDirectBuild.nExcelID2)
                {
                    // For the castle, InitialResTile reads the static CastleLevel as it stands
                    // after BuildFinish returns, not a level taken from the reply.
                    case (uint)CMNCMD.BuildingSort.CASTLE:
                        CastleObj.GetComponent<CityBuilding>().BuildFinish();
                        InitialResTile((int)CastleLevel);
                        break;
                    case (uint)CMNCMD.BuildingSort.UNIVERSITY:
                        UniversityObj.GetComponent<CityBuilding>().BuildFinish();
                        break;
                    case (uint)CMNCMD.BuildingSort.BARRACK:
                        BarrackObj.GetComponent<CityBuilding>().BuildFinish();
                        break;
                    case (uint)CMNCMD.BuildingSort.WAREHOUSE:
                        WareHouseObj.GetComponent<CityBuilding>().BuildFinish();
                        break;
                    case (uint)CMNCMD.BuildingSort.WORKSHOP:
                        WorkShopObj.GetComponent<CityBuilding>().BuildFinish();
                        break;
                    case (uint)CMNCMD.BuildingSort.CITYWALL:
                        CityWallObj.GetComponent<CityBuilding>().BuildFinish();
                        break;
                    case (uint)CMNCMD.BuildingSort.MARKET:
                        MarketObj.GetComponent<CityBuilding>().BuildFinish();
                        break;
                    case EXCEL_ID.RES_MINT:
                        {
                            // Mint and resource tiles are found by nAutoID3 and told which excel
                            // id completed. A missing tile is skipped.
                            GameObject go = (GameObject)Mint_Map[(int)STCDirectBuild.nAutoID3];
                            if (go != null)
                            {
                                go.GetComponent<ResBuilding>().BuildFinish(STCDirectBuild.nExcelID2);
                            }
                            break;
                        }
                    case (uint)CMNCMD.BuildingSort.FARM:
                        {
                            GameObject go = (GameObject)Res_Map[(int)STCDirectBuild.nAutoID3];
                            if (go != null)
                            {
                                go.GetComponent<ResBuilding>().BuildFinish(STCDirectBuild.nExcelID2);
                            }
                            break;
                        }
                    case (uint)CMNCMD.BuildingSort.SAWMILL:
                    case (uint)CMNCMD.BuildingSort.SMELTER:
                        {
                            GameObject go = (GameObject)Res_Map[(int)STCDirectBuild.nAutoID3];
                            if (go != null)
                            {
                                go.GetComponent<ResBuilding>().BuildFinish(STCDirectBuild.nExcelID2);
                            }
                            break;
                        }
                    default:
                        break;
                }

                // The callback runs only after the building component has been updated, and it
                // receives the auto id from the reply.
                if (BuildFinishCallBack != null)
                {
                    BuildFinishCallBack(STCDirectBuild.nAutoID3);
                }

                // The prompt depends on nType5. PART and FULL each play the level-up music and
                // show their own tip formatted with the building name. Any other type shows
                // nothing.
                BuildingDesc building_desc = U3dCmn.GetBuildingDescFromMb((int)STCDirectBuild.nExcelID2);
                if (STCDirectBuild.nType5 == (uint)BuildType.PART)
                {
                    SoundManager.PlayLevelupMusic();

                    U3dCmn.ShowPromptWindow(true, string.Format(U3dCmn.GetWarnErrTipFromMB(WarnErrID.WEI_BUILD_FINISH_PART), building_desc.Name));
                }
                else if (STCDirectBuild.nType5 == (uint)BuildType.FULL)
                {
                    SoundManager.PlayLevelupMusic();

                    U3dCmn.ShowPromptWindow(true, string.Format(U3dCmn.GetWarnErrTipFromMB(WarnErrID.WEI_BUILD_FINISH_FULL), building_desc.Name));
                }
                break;
            // Too few diamonds opens the recharge prompt. Codes -10 and -5 share the no-resource
            // warning, and other results are ignored.
            case (int)STC_GAMECMD_DIRECT_BUILD_BUILDING_T.enum_rst.RST_DIAMOND_NOT_ENOUGH:
                U3dCmn.ShowRechargePromptWindow();
                break;
            case -10:
            case -5:
                U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB(WarnErrID.WEI_NO_RESOURCE));
                break;
            default:
                break;
        }
     }

    // 取消建造消息
    public void CancelBuild(ulong event_id)
    {
        // A cancel is addressed by event id, not by building. CancelBuildRst learns from the reply
        // which building it was.
        CTS_GAMECMD_CANCEL_BUILD_BUILDING_T CancelMsg;
        CancelMsg.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
        CancelMsg.nGameCmd2 = (uint)GAME_MSG.GAMECMD_CANCEL_BUILD_BUILDING;
        CancelMsg.nEventID3 = event_id;
        TcpMsger.SendLogicData<CTS_GAMECMD_CANCEL_BUILD_BUILDING_T>(CancelMsg);
        LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_CANCEL_BUILD_BUILDING);
    }
     public void CancelBuildRst(byte[] buff)
     {
        // On result 0 the building receives the cancel, the event leaves BuildingTeMap (Remove
        // does nothing for an unknown id), the status window is rebuilt and the label redrawn. Any
        // other result changes nothing.
        STC_GAMECMD_CANCEL_BUILD_BUILDING_T CancelBuildT = DataConvert.ByteToStruct<STC_GAMECMD_CANCEL_BUILD_BUILDING_T>(buff);
        switch (CancelBuildT.nRst1)
        {
            case 0:
                switch (CancelBuildT.nExcelID3)
                {
                    case (uint)CMNCMD.BuildingSort.CASTLE:
                        CastleObj.GetComponent<CityBuilding>().CancelBuildRst(CancelBuildT.nExcelID3);
                        break;
                    case (uint)CMNCMD.BuildingSort.WAREHOUSE:
                        WareHouseObj.GetComponent<CityBuilding>().CancelBuildRst(CancelBuildT.nExcelID3);
                        break;
                    case (uint)CMNCMD.BuildingSort.WORKSHOP:
                        WorkShopObj.GetComponent<CityBuilding>().CancelBuildRst(CancelBuildT.nExcelID3);
                        break;
                    case (uint)CMNCMD.BuildingSort.BARRACK:
                        BarrackObj.GetComponent<CityBuilding>().CancelBuildRst(CancelBuildT.nExcelID3);
                        break;
                    case (uint)CMNCMD.BuildingSort.UNIVERSITY:
                        UniversityObj.GetComponent<CityBuilding>().CancelBuildRst(CancelBuildT.nExcelID3);
                        break;
                    case (uint)CMNCMD.BuildingSort.CITYWALL:
                        CityWallObj.GetComponent<CityBuilding>().CancelBuildRst(CancelBuildT.nExcelID3);
                        break;
                    case (uint)CMNCMD.BuildingSort.MARKET:
                        MarketObj.GetComponent<CityBuilding>().CancelBuildRst(CancelBuildT.nExcelID3);
                        break;
                    case EXCEL_ID.RES_MINT:
                        {
                            GameObject go = (GameObject)Mint_Map[(int)CancelBuildT.nAutoID4];
                            if (go != null)
                            {
                                go.GetComponent<ResBuilding>().CancelBuildRst(CancelBuildT.nExcelID3);
                            }
                            break;
                        }
                    case (uint)CMNCMD.BuildingSort.FARM:
                    case (uint)CMNCMD.BuildingSort.SAWMILL:
                    case (uint)CMNCMD.BuildingSort.SMELTER:
                        {
                            GameObject go = (GameObject)Res_Map[(int)CancelBuildT.nAutoID4];
                            if (go != null)
                            {
                                go.GetComponent<ResBuilding>().CancelBuildRst(CancelBuildT.nExcelID3);
                            }
                            break;
                        }
                    default:
                        break;
                }
                BuildingTeMap.Remove(CancelBuildT.nEventID2);
                // 更新状态界面
                U3dCmn.SendMessage("KingdomStatus/KingdomStatusWin", "InitialData", null);

                ShowBuildingQueue();
                break;
            default:
                break;
        }
     }

    // 拆除
    public void DestroyBuilding(uint auto_id)
    {
        // Demolition is requested by auto id only. DestroyBuildingRst handles the reply.
        CTS_GAMECMD_DESTROY_BUILDING_T ReqRemove;
        ReqRemove.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
        ReqRemove.nGameCmd2 = (uint)GAME_MSG.GAMECMD_DESTROY_BUILDING;
        ReqRemove.nAutoID3 = auto_id;
        TcpMsger.SendLogicData<CTS_GAMECMD_DESTROY_BUILDING_T>(ReqRemove);
        LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_DESTROY_BUILDING);
    }

    // 拆除返回
    public void DestroyBuildingRst(byte[] buff)
    {
        // Only resource tiles of the FARM, SAWMILL or SMELTER sort react to a successful
        // demolition. Other sorts and failed results are ignored, and BuildingTeMap and the queue
        // label are left unchanged.
        STC_GAMECMD_DESTROY_BUILDING_T STCDestroy = DataConvert.ByteToStruct<STC_GAMECMD_DESTROY_BUILDING_T>(buff);
        switch (STCDestroy.nRst1)
        {
            case 0:
                switch (STCDestroy.nExcelID2)
                {                   
                    case (uint)CMNCMD.BuildingSort.FARM:
                        {
                            GameObject go = (GameObject)Res_Map[(int)STCDestroy.nAutoID3];
                            if (go != null)
                            {
                                go.GetComponent<ResBuilding>().DestroyBuildingRst(STCDestroy.nExcelID2);
                            }
                            break;
                        }
                    case (uint)CMNCMD.BuildingSort.SAWMILL:
                    case (uint)CMNCMD.BuildingSort.SMELTER:
                        {
                            GameObject go = (GameObject)Res_Map[(int)STCDestroy.nAutoID3];
                            if (go != null)
                            {
                                go.GetComponent<ResBuilding>().DestroyBuildingRst(STCDestroy.nExcelID2);
                            }
                            break;
                        }
                    default:
                        break;
                }
                break;
            default:
                break;
        }
    }

    //处理建筑完成
    public void ProcessBuidFinish(byte[] buff)
    {
        // The queue entry is removed and the label redrawn before the building is updated. The
        // count therefore already excludes this build when BuildFinish and the callback run.
        STC_GAMECMD_BUILDING_TE_T BuildingFinish = DataConvert.ByteToStruct<STC_GAMECMD_BUILDING_TE_T>(buff);
        BuildingTeMap.Remove(BuildingFinish.nEventID1);
        ShowBuildingQueue();

        switch (BuildingFinish.nExcelID3)
        {
            // For the castle, the tiles are refreshed from the static CastleLevel read after
            // BuildFinish has run.
            case (uint)CMNCMD.BuildingSort.CASTLE:
                CastleObj.GetComponent<CityBuilding>().BuildFinish();
                InitialResTile((int)CastleLevel);
                break;
            case (uint)CMNCMD.BuildingSort.BARRACK:
                BarrackObj.GetComponent<CityBuilding>().BuildFinish();
                break;
            case (uint)CMNCMD.BuildingSort.UNIVERSITY:
                UniversityObj.GetComponent<CityBuilding>().BuildFinish();
                break;
            case (uint)CMNCMD.BuildingSort.WAREHOUSE:
                WareHouseObj.GetComponent<CityBuilding>().BuildFinish();
                break;
            case (uint)CMNCMD.BuildingSort.WORKSHOP:
                WorkShopObj.GetComponent<CityBuilding>().BuildFinish();
                break;
            case (uint)CMNCMD.BuildingSort.CITYWALL:
                CityWallObj.GetComponent<CityBuilding>().BuildFinish();
                break;
            case (uint)CMNCMD.BuildingSort.MARKET:
                MarketObj.GetComponent<CityBuilding>().BuildFinish();
                break;
            case EXCEL_ID.RES_MINT:
                {
                    GameObject go = (GameObject)Mint_Map[(int)BuildingFinish.nAutoID2];
                    if (go != null)
                    {
                        go.GetComponent<ResBuilding>().BuildFinish(BuildingFinish.nExcelID3);
                    }
                    break;
                }
            case (uint)CMNCMD.BuildingSort.FARM:
                {
                    GameObject go = (GameObject)Res_Map[(int)BuildingFinish.nAutoID2];
                    if (go != null)
                    {
                        go.GetComponent<ResBuilding>().BuildFinish(BuildingFinish.nExcelID3);
                    }
                    break;
                }
            case (uint)CMNCMD.BuildingSort.SAWMILL:
            case (uint)CMNCMD.BuildingSort.SMELTER:
                {
                    GameObject go = (GameObject)Res_Map[(int)BuildingFinish.nAutoID2];
                    if (go != null)
                    {
                        go.GetComponent<ResBuilding>().BuildFinish(BuildingFinish.nExcelID3);
                    }
                    break;
                }
            default:
                break;
        }

        // The callback receives the auto id after the building and tile updates above.
        if (BuildFinishCallBack != null)
        {
            BuildFinishCallBack(BuildingFinish.nAutoID2);
        }
        
        U3dCmn.SendMessage("KingdomStatus/KingdomStatusWin", "InitialData", null);
        // Same prompt rule as the instant build path: PART and FULL each play music and show their
        // own tip with the building name, and any other type shows nothing.
        BuildingDesc building_desc = U3dCmn.GetBuildingDescFromMb((int)BuildingFinish.nExcelID3);
        if (BuildingFinish.nType5 == (uint)BuildType.PART)
        {
            SoundManager.PlayLevelupMusic();

            U3dCmn.ShowPromptWindow(true, string.Format(U3dCmn.GetWarnErrTipFromMB(WarnErrID.WEI_BUILD_FINISH_PART), building_desc.Name));
        }
        else if (BuildingFinish.nType5 == (uint)BuildType.FULL)
        {
            SoundManager.PlayLevelupMusic();

            U3dCmn.ShowPromptWindow(true, string.Format(U3dCmn.GetWarnErrTipFromMB(WarnErrID.WEI_BUILD_FINISH_FULL), building_desc.Name));
        }
    }
     
    // 加速回复
    public void ProcessAcceRst(ulong event_id, uint acc_time)
    {
        // Handles a speed-up for one event. Only events still in BuildingTeMap are affected, and
        // an unknown id does nothing. The stored end time moves earlier by acc_time and is written
        // back into the map before the buildings and windows are refreshed from it.
        if (BuildingTeMap.Contains(event_id))
        {
            BuildingTEUnit te_unit = (BuildingTEUnit)BuildingTeMap[event_id];
            te_unit.nLeftTime2 -= acc_time;
            BuildingTeMap[event_id] = te_unit;

            TimeTeUnit TimeObj = new TimeTeUnit();
            TimeObj.BuildState = te_unit.nType7;
            // Remaining time is end time minus the current clock, clamped at zero. For example, an
            // end of 1300 moved by 120 gives 1180. A clock of 1050 then gives 130, and a clock of
            // 1200 would give 0.
            int left_time = (int)te_unit.nLeftTime2 - DataConvert.DateTimeToInt(DateTime.Now);
            TimeObj.LeftTime = (uint)(left_time > 0 ? left_time : 0);
            TimeObj.TotalTime = te_unit.nTotalTime3;
            TimeObj.ExcelID = te_unit.nExcelID5;
            TimeObj.EventID = te_unit.nEventID1;

            // The info windows receive the absolute end time in BuildEndTime, plus the level,
            // state and ids from the stored entry.
            BuildingStateInfo state_info;
            state_info.ExcelID = te_unit.nExcelID5;
            state_info.AutoID = te_unit.nAutoID4;
            state_info.Level = te_unit.nLevel6;
            state_info.BuildState = te_unit.nType7;
            state_info.BuildEndTime = (int)te_unit.nLeftTime2;
            state_info.BuildTotalTime = (int)te_unit.nTotalTime3;
            state_info.EventID = te_unit.nEventID1;

            // Each sort updates its own timer and, through SendMessage, its own info window. The
            // mint and resource cases do this only when the tile exists. A sort not listed updates
            // only the status window below.
            switch (te_unit.nExcelID5)
            {
                case (uint)CMNCMD.BuildingSort.CASTLE:
                    CastleObj.GetComponent<CityBuilding>().InitialTimeTe(TimeObj);
                    U3dCmn.SendMessage("Building/CastleInfoWin", "InitialData", state_info);
                    break;
                case (uint)CMNCMD.BuildingSort.BARRACK:
                    BarrackObj.GetComponent<CityBuilding>().InitialTimeTe(TimeObj);
                    U3dCmn.SendMessage("Army/BarrackWin", "InitialData", state_info);
                    break;
                case (uint)CMNCMD.BuildingSort.UNIVERSITY:
                    UniversityObj.GetComponent<CityBuilding>().InitialTimeTe(TimeObj);
                    U3dCmn.SendMessage("Technology/UniversityWin", "InitialData", state_info);
                    break;
                case (uint)CMNCMD.BuildingSort.WAREHOUSE:
                    WareHouseObj.GetComponent<CityBuilding>().InitialTimeTe(TimeObj);
                    U3dCmn.SendMessage("Building/WareHouseInfoWin", "InitialData", state_info);
                    break;
                case (uint)CMNCMD.BuildingSort.WORKSHOP:
                    WorkShopObj.GetComponent<CityBuilding>().InitialTimeTe(TimeObj);
                    U3dCmn.SendMessage("Workshop/WorkshopWin", "InitialData", state_info);
                    break;
                case (uint)CMNCMD.BuildingSort.MARKET:
                    MarketObj.GetComponent<CityBuilding>().InitialTimeTe(TimeObj);
                    U3dCmn.SendMessage("Market/MarketWin", "InitialData", state_info);
                    break;
                case EXCEL_ID.RES_MINT:
                    {
                        GameObject go = (GameObject)Mint_Map[(int)state_info.AutoID];
                        if (go != null)
                        {
                            go.GetComponent<ResBuilding>().InitialTimeTe(TimeObj);
                            U3dCmn.SendMessage("Building/ResBuildingInfoWin", "InitialData", state_info);
                        }
                        break;
                    }
                case (uint)CMNCMD.BuildingSort.CITYWALL:
                    CityWallObj.GetComponent<CityBuilding>().InitialTimeTe(TimeObj);
                    U3dCmn.SendMessage("CityWall/CityWallWin", "InitialData", state_info);
                    break;
                case (uint)CMNCMD.BuildingSort.FARM:
                    {
                        GameObject go = (GameObject)Res_Map[(int)state_info.AutoID];
                        if (go != null)
                        {
                            go.GetComponent<ResBuilding>().InitialTimeTe(TimeObj);
                            U3dCmn.SendMessage("Building/ResBuildingInfoWin", "InitialData", state_info);
                        }
                        break;
                    }
                case (uint)CMNCMD.BuildingSort.SAWMILL:
                case (uint)CMNCMD.BuildingSort.SMELTER:
                    {
                        GameObject go = (GameObject)Res_Map[(int)state_info.AutoID];
                        if (go != null)
                        {
                            go.GetComponent<ResBuilding>().InitialTimeTe(TimeObj);
                            U3dCmn.SendMessage("Building/ResBuildingInfoWin", "InitialData", state_info);
                        }
                        break;
                    }
            }
            U3dCmn.SendMessage("KingdomStatus/KingdomStatusWin", "InitialData", null);
        }
    }

    // 刷新资源量
    public void RefreshResource(uint food, uint wood, uint ore)
    {
        // The values are the stocks left after the cost, so they replace the local amounts.
        CommonData.player_online_info.Food = food;
        // Amounts are stored as given with no clamping, and the player UI is redrawn once after
        // all three are set.
        CommonData.player_online_info.Wood = wood;
        CommonData.player_online_info.Ore = ore;

        PlayerInfoManager.instance.RefreshPlayerDataUI();
    }

    public void AddBuildingListOut(byte[] buff)
    {
    }

    public void OpenSettingWin()
    {
        SettingWin.OpenWindow();
    }

    //  打开矿地说明界面
    public void OpenJinKuangExplainWin()
    {
        // The BulletinWin labels are filled from the INSTANCE_JINKUANG table row, with mode as the
        // title and Rule1 as the body, before the window is revealed.
        GameObject go = U3dCmn.GetObjFromPrefab("BulletinWin");
        if (go != null)
        {
            InstanceMBInfo info = (InstanceMBInfo)CommonMB.InstanceMBInfo_Map[(uint)INSTANCE_ID.INSTANCE_JINKUANG];
            go.GetComponent<BulletinWin>().title_label.text = info.mode;
            go.GetComponent<BulletinWin>().text_label.text = info.Rule1;
            go.SendMessage("RevealPanel");
        }
    }

    public void GetWorldTime()
    {
        // Header-only request. The reply is handled in BeginWorldTimeCutDown.
        CTS_GAMECMD_GET_SERVER_TIME_T GetServerTime;
        GetServerTime.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
        GetServerTime.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_SERVER_TIME;

        TcpMsger.SendLogicData<CTS_GAMECMD_GET_SERVER_TIME_T>(GetServerTime);
    }
    
    public void BeginWorldTimeCutDown(byte[] buff)
    {
        STC_GAMECMD_GET_SERVER_TIME_T SetServerTime = DataConvert.ByteToStruct<STC_GAMECMD_GET_SERVER_TIME_T>(buff);
        // The offset is the local clock minus the server time. For example, local 5000 and server
        // 4900 give 100, and the clock then shows local time minus 100.
        WorldTimeModify = DataConvert.DateTimeToInt(DateTime.Now) - SetServerTime.nTime1;
        TimeOffset = SetServerTime.nTimeIntervalLocalToGMT2;

        // Stopping the coroutine by name before starting it keeps a second reply from running two
        // clock loops. StopCoroutine with a string stops only coroutines that were started with
        // that string.
        StopCoroutine("WorldTimeCutDown");
        WorldTime.gameObject.SetActive(true);
        StartCoroutine("WorldTimeCutDown");
    }

    IEnumerator WorldTimeCutDown()
    {
        while (true)
        {
            // The server time is rebuilt from the local clock and the saved offset. For example,
            // local 5010 with offset 100 shows 4910. The label refreshes every two seconds, so it
            // can trail by up to that much.
            uint world_time = (uint)(DataConvert.DateTimeToInt(DateTime.Now) - WorldTimeModify);
            WorldTime.text = DataConvert.WorldTimeIntStr(world_time);

            yield return new WaitForSeconds(2f);
        }
    }

    void OpenMoreGame()
    {
        IsOpenMoreGame = true;
        // Random.Range with int arguments excludes the upper bound, so UnreadNum becomes a value
        // from 1 to 4.
        UnreadNum = UnityEngine.Random.Range(1, 5);

        RefreshMoreGame();
    }
    void RefreshMoreGame()
    {

    }
    
    void OpenTradeMarketWin()
    {
        // Shows only the WEI_TRADE_NEED_UPDATE warning and opens no window. The market window
        // itself opens through OpenTradeMarket.
        U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB(WarnErrID.WEI_TRADE_NEED_UPDATE));
    }


    // 计算资源产量  每分钟
    public uint CalResProduction(uint type)
    {
        // Sums the production of every tile, mint or resource, whose excel_id equals type, then
        // adds the castle's produce for that type scaled by DataTimer.CalTimer.SEC_ONE_MINUTE. For
        // example, two farms producing 10 each and a castle FoodProduce of 2 give 20 + 2 ×
        // SEC_ONE_MINUTE. A type that matches no tile and no castle branch gives 0.
        uint pro = 0;

        // 统计资源地
        foreach (DictionaryEntry de in Res_Map)
        {
            GameObject res_go = (GameObject)de.Value;
            ResBuilding res = res_go.GetComponent<ResBuilding>();
            if (res.excel_id == type)
            {
                pro += res.production;
            }
        }
        // 统计铜钱地
        foreach (DictionaryEntry de in Mint_Map)
        {
            GameObject mint_go = (GameObject)de.Value;
            ResBuilding mint = mint_go.GetComponent<ResBuilding>();
            if (mint.excel_id == type)
            {
                pro += mint.production;
            }
        }

        // The castle level comes from the castle's own component, not the static CastleLevel. A
        // level missing from the castle table adds nothing.
        uint castle_level = CastleObj.GetComponent<CityBuilding>().now_level;
        if (CommonMB.CastleInfo_Map.Contains(castle_level))
        {
            CastleInfo castle_mb = (CastleInfo)CommonMB.CastleInfo_Map[castle_level];
            if (type == (uint)CMNCMD.BuildingSort.FARM)
            {
                pro += castle_mb.FoodProduce * (uint)DataTimer.CalTimer.SEC_ONE_MINUTE;
            }
            else if (type == (uint)CMNCMD.BuildingSort.SAWMILL)
            {
                pro += castle_mb.WoodProduce * (uint)DataTimer.CalTimer.SEC_ONE_MINUTE;
            }
            else if (type == (uint)CMNCMD.BuildingSort.SMELTER)
            {
                pro += castle_mb.OreProduce * (uint)DataTimer.CalTimer.SEC_ONE_MINUTE;
            }
            else if (type == EXCEL_ID.RES_MINT)
            {
                pro += castle_mb.GoldProduce * (uint)DataTimer.CalTimer.SEC_ONE_MINUTE;
            }
        }

        return pro;
    }
    
    // 计算资源容量
    public uint CalResCapacity(uint type)
    {
        // Adds the capacity of matching tiles, the castle's cap for that type, and the warehouse
        // storage. The warehouse amount is added for every type, including one that matched
        // nothing else.
        uint capacity = 0;
        // 统计资源地
        foreach (DictionaryEntry de in Res_Map)
        {
            GameObject res_go = (GameObject)de.Value;
            ResBuilding res = res_go.GetComponent<ResBuilding>();
            if (res.excel_id == type)
            {
                capacity += res.capacity;
            }
        }
        // 统计铜钱地
        foreach (DictionaryEntry de in Mint_Map)
        {
            GameObject mint_go = (GameObject)de.Value;
            ResBuilding mint = mint_go.GetComponent<ResBuilding>();
            if (mint.excel_id == type)
            {
                capacity += mint.capacity;
            }
        }

        uint castle_level = CastleObj.GetComponent<CityBuilding>().now_level;
        if (CommonMB.CastleInfo_Map.Contains(castle_level))
        {
            CastleInfo castle_mb = (CastleInfo)CommonMB.CastleInfo_Map[castle_level];
            if (type == (uint)CMNCMD.BuildingSort.FARM)
            {
                capacity += castle_mb.FoodCap;
            }
            else if (type == (uint)CMNCMD.BuildingSort.SAWMILL)
            {
                capacity += castle_mb.WoodCap;
            }
            else if (type == (uint)CMNCMD.BuildingSort.SMELTER)
            {
                capacity += castle_mb.OreCap;
            }
            else if (type == EXCEL_ID.RES_MINT)
            {
                capacity += castle_mb.GoldCap;
            }
        }

        // 再计算仓库
        if (CommonMB.WareHouseInfo_Map.Contains(WareHouseLevel))
        {
            // The warehouse row is chosen by the static WareHouseLevel. A level not in the table
            // adds no storage.
            WareHouseInfo warehouse_mb = (WareHouseInfo)CommonMB.WareHouseInfo_Map[WareHouseLevel];
            capacity += warehouse_mb.Storage;
        }

        return capacity;
    }

    // 获取所有建筑状态
    public List<BuildingStateInfo> GetAllBuildingState()
    {
        // The seven city buildings come first and are always included, whatever their level. Mint
        // tiles and then resource tiles follow only when their Level is above zero, in Hashtable
        // enumeration order, which is not sorted by auto id.
        List<BuildingStateInfo> build_list = new List<BuildingStateInfo>();

        // 建筑
        build_list.Add(CastleObj.GetComponent<CityBuilding>().GetBuildingStateInfo());
        build_list.Add(BarrackObj.GetComponent<CityBuilding>().GetBuildingStateInfo());
        build_list.Add(WareHouseObj.GetComponent<CityBuilding>().GetBuildingStateInfo());
        build_list.Add(UniversityObj.GetComponent<CityBuilding>().GetBuildingStateInfo());
        build_list.Add(CityWallObj.GetComponent<CityBuilding>().GetBuildingStateInfo());
        build_list.Add(WorkShopObj.GetComponent<CityBuilding>().GetBuildingStateInfo());
        build_list.Add(MarketObj.GetComponent<CityBuilding>().GetBuildingStateInfo());

        // 资源
        foreach (DictionaryEntry de in Mint_Map)
        {
            GameObject mint_go = (GameObject)de.Value;
            BuildingStateInfo mint = mint_go.GetComponent<ResBuilding>().GetBuildingStateInfo();
            if(mint.Level > 0)
            {
                build_list.Add(mint);
            }
        }

        foreach (DictionaryEntry de in Res_Map)
        {
            GameObject res_go = (GameObject)de.Value;
            BuildingStateInfo res = res_go.GetComponent<ResBuilding>().GetBuildingStateInfo();
            if (res.Level > 0)
            {
                build_list.Add(res);
            }
        }

        return build_list;
    }

    // 检查是否可以建造
    public bool CheckCanBuild(uint excel_id, uint level)
    {
        // Looks up the table row for the next level. When that row's BeginID is not 1, the castle
        // must already be at least the next level. Food, wood and ore must then each cover the
        // row's cost. For example, a building at level 3 needs castle level 4, so a castle at 3
        // makes this false.
        BuildingInfo next_build = U3dCmn.GetBuildingInfoFromMb((int)excel_id, (int)level + 1);
        uint have = 0;
        uint need = 0;

        // 城堡等级判断
        if (next_build.BeginID != 1)
        {
            have = CastleLevel;
            need = level + 1;
            if (have < need)
            {
                return false;
            }
        }

        // 资源量判断
        have = CommonData.player_online_info.Food;
        // Food, wood and ore are checked in that order and the method returns false at the first
        // shortfall. Diamonds and queue space are not part of this check.
        need = (uint)next_build.Food;
        if (have < need)
        {
            return false;
        }

        have = CommonData.player_online_info.Wood;
        need = (uint)next_build.Wood;
        if (have < need)
        {
            return false;
        }

        have = CommonData.player_online_info.Ore;
        need = (uint)next_build.Ore;
        if (have < need)
        {
            return false;
        }

        return true;
    }

    public void OpenBarrackWin()
    {
        BarrackObj.GetComponent<CityBuilding>().OpenBarrackInfoWin();
    }

    public void OpenUniversityWin()
    {
        UniversityObj.GetComponent<CityBuilding>().OpenUniversityWin();
    }

    public void ShowDrawBtn(bool show)
    {
        if (show)
        {
            DrawBtn.SetActive(true);
        }
        else
        {
            DrawBtn.SetActive(false);
        }
    }

    public void ShowDrawAnim()
    {
        DrawBtn.GetComponent<TweenScale>().Play(true);
    }

    public void CloseDrawAnim()
    {
        DrawBtn.GetComponent<TweenScale>().enabled = false;
        // After the tween is disabled, the scale is set back to 38 by 38 so the button does not
        // stay at whatever size the tween had reached.
        DrawBtn.transform.localScale = new Vector3(38,38,0);
    }


    public void ShowBuildingQueue()
    {
        // For example, two events in BuildingTeMap with TotalBuildNum 3 give "2/3".
        BuildQueue_label.text = BuildingTeMap.Count.ToString() + "/" + CommonData.player_online_info.TotalBuildNum;
    }

    public void BuyBuildQueue()
    {
        // The VIP level needed for the next extra queue is checked first, and too low a VIP opens
        // the lack-VIP window showing that level. A price of 0 for the next purchase means no more
        // can be bought. Otherwise a confirm popup shows the price and calls SureBuyBuildQueue on
        // confirmation.
        int need_vip = U3dCmn.GetNextVipAddBuildQueue((int)CommonData.player_online_info.AddBuildNum);
        if (need_vip > CommonData.player_online_info.Vip)
        {
            U3dCmn.ShowLackVipWin (string.Format(U3dCmn.GetWarnErrTipFromMB(WarnErrID.WEI_BUILDING_QUEUE_FAIL), need_vip));
            return;
        }

        uint next_price = U3dCmn.GetBuildingQueuePrice(CommonData.player_online_info.AddBuildNum + 1);
        if(next_price == 0)
        {
            U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB(WarnErrID.WEI_BUILDINGQUEUE_MAX));
            return;
        }
        string price_str = string.Format(U3dCmn.GetWarnErrTipFromMB(WarnErrID.WEI_BUY_BUILD_QUEUE), next_price);

        PopConfirmWin.instance.ShowPopWin(price_str, SureBuyBuildQueue);
    }

    public void SureBuyBuildQueue(GameObject obj)
    {
        // The purchase is sent without any price field, and BuyBuildQueueRst handles the reply.
        CTS_GAMECMD_BUY_BUILD_QUEUE_T BuyBuildQueue;
        BuyBuildQueue.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
        BuyBuildQueue.nGameCmd2 = (uint)GAME_MSG.GAMECMD_BUY_BUILD_QUEUE;
        TcpMsger.SendLogicData<CTS_GAMECMD_BUY_BUILD_QUEUE_T>(BuyBuildQueue);
        LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_BUY_BUILD_QUEUE);
    }

    public void BuyBuildQueueRst(byte[] buff)
    {
        STC_GAMECMD_BUY_BUILD_QUEUE_T BuyQueueRst = DataConvert.ByteToStruct<STC_GAMECMD_BUY_BUILD_QUEUE_T>(buff);
        if (BuyQueueRst.nRst1 == 0)
        {
            PlayerInfoManager.instance.SubDiamonds(BuyQueueRst.nDiamond3);

            // AddBuildNum grows by the difference between the new total and the old one. For
            // example, a total raised from 3 to 4 adds 1. TotalBuildNum must be overwritten only
            // after this line, because the difference reads its old value.
            CommonData.player_online_info.AddBuildNum += BuyQueueRst.nBuildQueue2 - CommonData.player_online_info.TotalBuildNum;
            CommonData.player_online_info.TotalBuildNum = BuyQueueRst.nBuildQueue2;
            U3dCmn.ShowPromptWindow(false, string.Format(U3dCmn.GetWarnErrTipFromMB(WarnErrID.WEI_DIAMOND_BUY_BUILDQUEUE), BuyQueueRst.nBuildQueue2));
        }
        else if (BuyQueueRst.nRst1 == (int)STC_GAMECMD_BUY_BUILD_QUEUE_T.enum_rst.DIAMOND_NOT_ENOUGH)
        {
            U3dCmn.ShowRechargePromptWindow();
        }
        else if (BuyQueueRst.nRst1 == (int)STC_GAMECMD_BUY_BUILD_QUEUE_T.enum_rst.CANNOT_BUY)
        {
            // CANNOT_BUY shows the VIP level needed for the next purchase, worked out from the
            // player's current VIP.
            U3dCmn.ShowLackVipWin(string.Format(U3dCmn.GetWarnErrTipFromMB(WarnErrID.WEI_BUILDING_QUEUE_FAIL), U3dCmn.GetNextVipBuyBuildQueue((int)CommonData.player_online_info.Vip)));
        }

        // Runs for every result, so after a success the label already shows the new TotalBuildNum.
        ShowBuildingQueue();
    }

    public void ChangeResBuildingType(uint auto_id, uint to_res_type)
    {
        // Asks the server to turn resource tile auto_id into the sort to_res_type.
        // ChangeResBuildingTypeRst handles the reply.
        CTS_GAMECMD_TRANSFER_RESOURCE_BUILDING_T TransferResBuilding;
        TransferResBuilding.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
        TransferResBuilding.nGameCmd2 = (uint)GAME_MSG.GAMECMD_TRANSFER_RESOURCE_BUILDING;
        TransferResBuilding.nAutoID3 = auto_id;
        TransferResBuilding.nDstExcelID4 = to_res_type;
        TcpMsger.SendLogicData<CTS_GAMECMD_TRANSFER_RESOURCE_BUILDING_T>(TransferResBuilding);
        LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_TRANSFER_RESOURCE_BUILDING);
    }

    public void ChangeResBuildingTypeRst(byte[] buff)
    {
        STC_GAMECMD_TRANSFER_RESOURCE_BUILDING_T ChangeResBuilding = DataConvert.ByteToStruct<STC_GAMECMD_TRANSFER_RESOURCE_BUILDING_T>(buff);
        if (ChangeResBuilding.nRst1 == 0)
        {
            // On success, diamonds are subtracted, the tile is found by nAutoID2 and changes type,
            // both resource windows are dismissed and a prompt confirms. Among failures, only
            // DIAMOND_NOT_ENOUGH gets a response.
            PlayerInfoManager.instance.SubDiamonds(ChangeResBuilding.nDiamond4);

            GameObject go = (GameObject)Res_Map[(int)ChangeResBuilding.nAutoID2];
            if (go != null)
            {
                go.GetComponent<ResBuilding>().ChangeResType(ChangeResBuilding.nDstExcelID3);
            }

            U3dCmn.SendMessage("Building/ResBuildingInfoWin", "DismissPanel", null);
            U3dCmn.SendMessage("Building/ChangeResBuildingWin", "DismissPanel", null);

            U3dCmn.ShowPromptWindow(true, U3dCmn.GetWarnErrTipFromMB(WarnErrID.WEI_TRANSFER_RESOURCE_BUILDING));
        }
        else if( ChangeResBuilding.nRst1 == (int)STC_GAMECMD_TRANSFER_RESOURCE_BUILDING_T.enum_rst.DIAMOND_NOT_ENOUGH)
        {
            U3dCmn.ShowRechargePromptWindow();
        }
    }

    public void CheckHalfTime()
    {
        // The half-time icon shows while the OBJECTIVE_BUILD_HALF_ONE_HOUR status carries a
        // non-zero event id, and is hidden otherwise.
        if (KingdomStatusManager.Instance.GetStatus((uint)OBJECTIVE_ID.OBJECTIVE_BUILD_HALF_ONE_HOUR).nEventID1 != 0)
        {
            TimeHalfIcon.SetActive(true);
        }
        else
        {
            TimeHalfIcon.SetActive(false);
        }
    }

    public void CheckLimitShopAnim(bool visible)
    {
        // Turning on hides the object and restarts the marquee, so it reappears only when the loop
        // reaches a flagged item or piece of equipment. Turning off stops the loop and hides it.
        if (visible)
        {
            LimitShopObj.SetActive(false);
            StopCoroutine("LimitShopMarquee");
            StartCoroutine("LimitShopMarquee");
        }
        else
        {
            StopCoroutine("LimitShopMarquee");
            LimitShopObj.SetActive(false);
        }
    }

    /// <summary>
    /// Walks the limited shop list and spends one CD_ACTIVE_TIME wait on every entry, flagged or
    /// not. Only entries with Flag9 equal to 1 and an item or equip type change the icon. For
    /// example, three entries with a time of 5 take 15 per pass. The count is read again each pass,
    /// so list changes show up on the next round.
    /// </summary>
    IEnumerator LimitShopMarquee()
    {
        // The interval is read once when the loop starts. A new value takes effect only after
        // CheckLimitShopAnim restarts the coroutine.
        int time = U3dCmn.GetCmnDefNum((uint)CommonDefineID.CD_ACTIVE_TIME);
        while (true)
        {
             int max = LimitShopManager.Instance.item_list.Count;
             for (int i = 0; i < max; i++)
             {
                 GAMECMD.TimedStoreUnit shop_item = LimitShopManager.Instance.item_list[i];

                 if (shop_item.Flag9 == 1)
                 {
                     if (shop_item.nType1 == (uint)ITEM_TYPE.ITEM_TYPE)
                     {
                         LimitShopObj.SetActive(true);

                         LimitItemIcon.spriteName = U3dCmn.GetItemInfo(shop_item.nExcelID2).IconName;
                     }
                     else if (shop_item.nType1 == (uint)ITEM_TYPE.ITEM_EQUIP)
                     {
                         LimitShopObj.SetActive(true);

                         LimitItemIcon.spriteName = U3dCmn.GetEquipDesc(shop_item.nExcelID2).IconName;
                     }

                     // A flagged entry of any other type still waits here, but it leaves the
                     // object and icon as they were.
                     yield return new WaitForSeconds(time);
                 }
                 else
                 {
                     yield return new WaitForSeconds(time);
                 }
             }

             // With an empty list the inner loop never yields. This extra wait keeps the endless
             // loop from spinning within a single frame.
             if (max == 0)
             {
                 yield return new WaitForSeconds(time);
             }
        }
    }

    public void ShowBoxAnim(bool show)
    {
        if (show)
        {
            // A loop already running is stopped first, so only one box loop runs.
            StopCoroutine("BoxCutDown");
            StartCoroutine("BoxCutDown");
        }
        else
        {
            // Stopping the loop alone would leave the current animation playing, so the sprite is
            // also stopped and set back to the "baoxiang/1" frame.
            StopCoroutine("BoxCutDown");
            
            box_anim.Stop();
            box_anim.spriteId = box_anim.GetSpriteIdByName("baoxiang/1");
        }
    }

    /// <summary>
    /// Starts the box animation again every five seconds until ShowBoxAnim(false) stops the
    /// coroutine.
    /// </summary>
    IEnumerator BoxCutDown()
    {
        while (true)
        {
            box_anim.Play();

            yield return new WaitForSeconds(5f);
        }
    }


    void OpenRechargeEvent()
    {
        // If the total-buy row for the player's diamond total has TotalGems above zero, a player
        // with purchases gets TotalBuyWin and one without gets FirstBuyWin. Otherwise the plain
        // recharge window opens. For example, a total of 0 with such a row opens FirstBuyWin.
        int total_buy = (int)CommonData.player_online_info.TotalDiamond;

        if (U3dCmn.GetTotalBuyInfo(total_buy).TotalGems > 0)
        {
            if (total_buy > 0)
            {
                TotalBuyWin.OpenWindow();
            }
            else
            {
                FirstBuyWin.OpenWindow();
            }
        }
        else
        {
            OpenRechargeWin();
        }
    }

    void OpenTradeMarket()
    {
        MarketObj.GetComponent<CityBuilding>().OpenMarketWin();
    }

    public void RefreshMaxForce(uint max_force)
    {
        // The value is shown through U3dCmn.GetNumStr rather than a plain ToString.
        max_force_label.text = U3dCmn.GetNumStr(max_force);
    }

    public void ShowForceIntro()
    {
        RankWin.OpenWindow();
    }
}
