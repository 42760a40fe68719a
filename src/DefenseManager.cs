/*
 * Manages city-wall defense deployment by sending wall requests to the server and applying the
 * replies. GetDefenseData asks for the current wall layout, and GetDefenseDataRst parses it into
 * two maps keyed by grid cell: defense_soldier_map holds what the server has, and
 * select_soldier_map holds the edit in progress. SaveDefense sends select_soldier_map to the
 * server. SaveDefenseRst copies the selection into defense_soldier_map only after the server
 * accepts it. Flags set before a request decide which window the reply opens, so each request
 * method must run before its matching Rst handler. The auto-assist setting follows the same
 * send-then-apply pattern.
 */
using UnityEngine;
using System.Collections;
using GAMESERLIALIZABLE;

public class DefenseManager : MonoBehaviour
{
    private DefenseManager()
    {

    }


    static DefenseManager _instance;
    static DefenseManager()
    {
        _instance = new DefenseManager();
    }
    public static DefenseManager Instance
    {

        get
        {
            return _instance;
        }
    }

    // 已部署士兵列表
    public Hashtable defense_soldier_map = new Hashtable();

    // 正在选择的士兵部署列表
    public Hashtable select_soldier_map = new Hashtable();

    bool open_defense_win;//打开部署窗口

    //自动同意协防
    public byte auto_accept_assist;
    // 被派遣王座信息
    BuildingManager.BuildingStateInfo building_unit;

    bool show_march_ui;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }


    /// <summary>
    /// Remembers the throne building and sets the window flag before requesting data, because the
    /// window is opened only in GetDefenseDataRst once the reply arrives.
    /// </summary>
    public void OpenDefenseWin(BuildingManager.BuildingStateInfo unit)
    {
        building_unit = unit;
        open_defense_win = true;
        GetDefenseData(false);
    }

    public void GetDefenseData(bool march_detail)
    {
        // Stored here and read back in GetDefenseDataRst to decide whether the march detail window
        // opens after the reply.
        show_march_ui = march_detail;

        GAMECMD.CTS_GAMECMD_GET_WALL_T req;
        req.nCmd1 = (byte)GAMECMD.HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
        req.nGameCmd2 = (uint)GAMECMD.GAME_MSG.GAMECMD_GET_WALL;
        TcpMsger.SendLogicData(req);

        // Registers the command with the loading indicator until its reply comes back.
        LoadingManager.instance.AddLoadingCmd((int)GAMECMD.GAME_MSG.GAMECMD_GET_WALL);

    }


    public void GetDefenseDataRst(byte[] buff)
    {
        // The reply is a fixed header struct followed by nNum4 packed ArmyDeploy records.
        GAMECMD.STC_GAMECMD_GET_WALL_T retVal = DataConvert.ByteToStruct<GAMECMD.STC_GAMECMD_GET_WALL_T>(buff);
        if (retVal.nRst1 == 0)
        {
            auto_accept_assist = retVal.bAutoUseAssist3;
            //解析部署数据
            int headLeh = U3dCmn.GetSizeofSimpleStructure<GAMECMD.STC_GAMECMD_GET_WALL_T>();

            // 解析兵种列表
            int bufferLen = buff.Length - headLeh;
            byte[] soldierBuffer = new byte[bufferLen];
            System.Array.Copy(buff, headLeh, soldierBuffer, 0, bufferLen);
            // The header size is subtracted first so that only the trailing record bytes are
            // parsed.
            GAMECMD.ArmyDeploy[] deployArray = DataConvert.ByteToStructArray<GAMECMD.ArmyDeploy>(soldierBuffer, retVal.nNum4);

            // 存储部署信息
            select_soldier_map.Clear();
            defense_soldier_map.Clear();
            for (int i = 0, max = deployArray.Length; i < max; ++i)
            {
                GAMECMD.ArmyUnit unit;
                unit = new GAMECMD.ArmyUnit();

                unit.nExcelID1 = deployArray[i].nExcelID3;
                unit.nLevel2 = deployArray[i].nLevel4;
                unit.nNum3 = deployArray[i].nNum5;
                // Each cell key is row*3 plus column, so row 1, column 2 gives key 5. Two records
                // with the same cell would make Hashtable.Add throw.
                int position = deployArray[i].nRow1 * 3 + deployArray[i].nCol2;
                defense_soldier_map.Add(position, unit);
                // The same unit goes into both maps, so the edit starts out equal to the saved
                // layout.
                select_soldier_map.Add(position, unit);
            }
        }
        // Runs even when nRst1 is not zero, using whatever the maps held before the reply.
        if (open_defense_win)
        {
            GameObject city_defense = CityWallWin.OpenWindow();
            city_defense.GetComponent<CityWallWin>().InitialData(building_unit);
            open_defense_win = false;

        }


        if (show_march_ui)
        {
            MarchDetailWin.combat_type = (uint)CombatType.WAR_CLAN_DEFEND;
            GAMECMD.ArmyDeploy[] deployArray = SoldierManager.instance.ArmyUnitToDeploy(Instance.defense_soldier_map);
            // 打开详细界面
            GameObject winobj = MarchDetailWin.OpenWindow();
            if (winobj != null)
            {
                winobj.GetComponent<MarchDetailWin>().InitialData(deployArray);
            }

        }

    }

    /// <summary>
    /// 全部回退未调度士兵
    /// </summary>
    public void RecallDefense()
    {
        // 清空当前选择士兵
        select_soldier_map.Clear();
        // 保存部署
        SaveDefense();
    }
    /// <summary>
    /// 保存部署
    /// </summary>
    public void SaveDefense()
    {
		// Only the pending selection is sent. defense_soldier_map stays unchanged until
		// SaveDefenseRst confirms the save.
		GAMECMD.ArmyDeploy[] deployArray = SoldierManager.instance.ArmyUnitToDeploy(select_soldier_map);

        GAMECMD.CTS_GAMECMD_CONFIG_WALL_T req;
        req.nCmd1 = (byte)GAMECMD.HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
        req.nGameCmd2 = (uint)GAMECMD.GAME_MSG.GAMECMD_CONFIG_WALL;
        req.bAutoSupply3 = 0;        
        byte[] armyData = DataConvert.StructArrayToByte(deployArray);
        req.nSize4 = armyData.Length;
        req.nArmyData5 = armyData;
        TcpMsger.SendLogicData(req);

        LoadingManager.instance.AddLoadingCmd((int)GAMECMD.GAME_MSG.GAMECMD_CONFIG_WALL);
    }

    public void SaveDefenseRst(byte[] buff)
    {
        GAMECMD.STC_GAMECMD_CONFIG_WALL_T retVal = DataConvert.ByteToStruct<GAMECMD.STC_GAMECMD_CONFIG_WALL_T>(buff);
        if (retVal.nRst1 == 0)
        {
            // Shallow copy, so later edits that add or remove cells in select_soldier_map do not
            // touch the confirmed map.
            defense_soldier_map = (Hashtable)select_soldier_map.Clone();

            U3dCmn.SendMessage("CityWall/CityWallWin", "DismissPanel");

            U3dCmn.SendMessage("March/SoldierDeployWin", "InitialData");
            U3dCmn.SendMessage("March/ArmyInfoWin", "InitialData");

        }
        else if (retVal.nRst1 == (int)GAMECMD.STC_GAMECMD_CONFIG_WALL_T.enum_rst.RST_ARMY_NOT_ENOUGH)
        {
            //参数错误   弹回重新加载

            SoldierManager.instance.GetSoldierInfo();
        }
    }

    public void SetAutoAcceptAssist(byte accept)
    {

        GAMECMD.CTS_GAMECMD_ASSIST_DEFENDER_SET_AUTO_ASSIST_T req;
        req.nCmd1 = (byte)GAMECMD.HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
        req.nGameCmd2 = (uint)GAMECMD.GAME_MSG.GAMECMD_ASSIST_DEFENDER_SET_AUTO_ASSIST;
        req.bAutoAssist3 = accept;
        TcpMsger.SendLogicData(req);

        LoadingManager.instance.AddLoadingCmd((int)GAMECMD.GAME_MSG.GAMECMD_ASSIST_DEFENDER_SET_AUTO_ASSIST);

    }

    public void SetAutoAcceptAssistRst(byte[] buff)
    {
        GAMECMD.STC_GAMECMD_ASSIST_DEFENDER_SET_AUTO_ASSIST_T retVal = DataConvert.ByteToStruct<GAMECMD.STC_GAMECMD_ASSIST_DEFENDER_SET_AUTO_ASSIST_T>(buff);
        if (retVal.nRst1 == 0)
        {
            // Takes the value from the server's reply, not the requested byte, so the window shows
            // what the server actually stored.
            auto_accept_assist = retVal.bAutoAssist2;
            U3dCmn.SendMessage("CityWall/CityWallWin", "RefreshData");
        }
    }
}
