/*
 * Shows the detail panel for researching the next level of one tech. It shows the required
 * university level and resources against what the player holds, the research time, the diamond
 * cost and an optional event bonus. It also sets whether the research and diamond speed-up buttons
 * can be pressed. RevealPanel fills everything from a TechInfo row, and RefreshResource does the
 * requirement labels and icons and returns whether every requirement is met. RefreshData re-reads
 * the tech's top level and shows the level after it. The close, research and instant-research
 * handlers report back to the university window or the technology manager.
 */
using UnityEngine;

/// <summary>
/// 研究科技面板
/// </summary>
public class ResearchTechPanel : MonoBehaviour
{
    #region UI属性
    // 研究页面
    public UniversityWin university_win;
    public GameObject tech_panel;
    public GameObject research_tech_panel;

    public UISprite tech_icon;            // 科技图标
    public UILabel tech_name;             // 科技名称
    public UILabel tech_desc;             // 科技描述

    public UILabel need_university_level_label;          // 需求资源
    public UILabel now_university_level_label;            // 当前资源
    public UISprite university_level_accord_icon;
    public UILabel need_gold_label;
    public UILabel now_gold_label;
    public UISprite gold_accord_icon;
    public UILabel need_food_label;
    public UILabel now_food_label;
    public UISprite food_accord_icon;
    public UILabel need_wood_label;
    public UILabel now_wood_label;
    public UISprite wood_accord_icon;
    public UILabel need_ore_label;
    public UILabel now_ore_label;
    public UISprite ore_accord_icon;

    public UILabel time_label;            // 科技研究时间
    public UILabel diamond_label;         // 加速所需钻石

    public UIImageButton button_1;        // 研究科技按钮
    public UIImageButton button_2;        // 钻石加速按钮

    public GameObject develop_point_obj;
    public UILabel develop_point_label;

    /// <summary>
    /// Filled from the current university level in RevealPanel, and read by RefreshResource for the
    /// ResearchAcc research-time divisor.
    /// </summary>
    UniversityInfo university_info;          // 学院信息
    /// <summary>
    /// The row being offered, kept so that ResearchTech, InstantResearch and RefreshData act on the
    /// same tech id the panel shows.
    /// </summary>
    TechInfo now_info;                       // 当前科技信息
    #endregion

    #region 外部接口

    /// <summary>
    /// 显示面板
    /// </summary>
    public void RevealPanel(TechInfo info)
    {
        // Static flag marking the panel as open; CloseResearchTechWin clears it again.
        UniversityWin.ShowResarchTechUI = true;

        #region 国家赛事
        if (develop_point_obj != null)
        {
            // The bonus label shows only while the event manager has started and the research
            // event type is open; otherwise the object is hidden. Layouts without the object skip
            // this block.
            if (
                  RiseofEmpireManager.Instance.start_event == true &&
                  U3dCmn.IsEventOpenOfRiseofEmpire(CMNCMD.RISEOFEMPIRE_EVENT_TYPE.RESEARCH)
                )
            {
                develop_point_obj.SetActive(true);
                develop_point_label.text = "+" + info.DevelopPoint;
            }
            else
            {
                develop_point_obj.SetActive(false);
            }
        }

        #endregion

        //设置学院研究引导状态
        NewbieQuestManager.Instance.GuideTechBtn();

        // This has to run before RefreshResource below, because the shown research time is divided
        // by this row's ResearchAcc.
        university_info = U3dCmn.GetUniversityInfo(BuildingManager.UniversityLevel);

        now_info = info;

        tech_panel.gameObject.SetActive(false);
        research_tech_panel.gameObject.SetActive(true);
        // Plays the panel's tween forward each time the panel is revealed.
        research_tech_panel.GetComponent<UITweener>().Play(true);

        tech_icon.spriteName = U3dCmn.GetTechDescFromMb(info.ExcelID).IconName;

        // 科技描述
        TechDesc desc = U3dCmn.GetTechDescFromMb(info.ExcelID);
        // A description row with ExcelID 0 counts as missing, so both texts are cleared instead of
        // formatted.
        if (desc.ExcelID == 0)
        {
            tech_name.text = string.Empty;
            tech_desc.text = string.Empty;
        }
        else
        {
            // info is the row for the next level, so TechLevel minus one is the level already
            // held; a level-3 row shows Lv2. TechLevel 0 marks max level, where the held top level
            // is shown.
            if (info.TechLevel > 0)
            {
                tech_name.text = desc.Name + "Lv" + (info.TechLevel - 1);
            }
            else
            {
                tech_name.text = desc.Name + "Lv" + TechnologyManager.instance.GetTopTech(info.ExcelID).nLevel2;
            }
            // the next level's effect, or the top level's at max level, as TechItem shows it
            tech_desc.text = string.Format(desc.Desc, (info.TechLevel == 0 ? U3dCmn.GetTechInfoFromMb(info.ExcelID, TechnologyManager.instance.GetTopTech(info.ExcelID).nLevel2) : info).Effect * 100);
        }

        // 检查是否满足研究所需资源
        if (!RefreshResource(info) || now_info.TechLevel == 0)
        {
            // RefreshResource is called first in the condition, so the labels and icons refresh
            // even when TechLevel is 0 disables research.
            button_1.collider.enabled = false;
            button_1.target.spriteName = "button_disable";

            // Diamond speed-up stays usable when only resources fall short; it is turned off when
            // the university is too low or the tech is at max level.
            if (BuildingManager.UniversityLevel < now_info.UniversityLevel || now_info.TechLevel == 0)
            {
                button_2.collider.enabled = false;
                button_2.target.spriteName = "button_disable";
            }
            else
            {
                button_2.collider.enabled = true;
                button_2.target.spriteName = "button2";
            }
        }
        else
        {
            // Every requirement is met and a next level exists, so both buttons are usable.
            button_1.collider.enabled = true;
            button_1.target.spriteName = "button1";

            button_2.collider.enabled = true;
            button_2.target.spriteName = "button2";
        }
    }

    public void RefreshData()
    {
        // 立即升级完成后预览下一级科技
        GAMECMD.TechnologyUnit unit = TechnologyManager.instance.GetTopTech(now_info.ExcelID);
        // One above the top level held is the level to research next; GetTopTech is read fresh, so
        // a finished instant upgrade shows up here.
        TechInfo info = U3dCmn.GetTechInfoFromMb(unit.nExcelID1, unit.nLevel2 + 1);
        // At max level there is no such row (ExcelID 0, TechLevel 0); the id is kept, as TechItem
        // does, so the panel still names the tech and both buttons go off.
        if (info.ExcelID == 0)
        {
            info.ExcelID = unit.nExcelID1;
        }
        RevealPanel(info);
    }

    /// <summary>
    /// 关闭页面
    /// </summary>
    public void CloseResearchTechWin()
    {
        // Clearing the flag and refreshing the university window lets the tech list show the new
        // state after research was started or finished.
        UniversityWin.ShowResarchTechUI = false;
        university_win.RefreshData();
        NewbieQuestManager.Instance.HideUIPromptArrow();
    }

    /// <summary>
    /// 研究该科技
    /// </summary>
    public void ResearchTech()
    {
        // Only the tech id goes to the manager; the button state set in RevealPanel is the only
        // check this panel makes first.
        TechnologyManager.instance.ReqResearchTech(now_info.ExcelID);
    }

    /// <summary>
    /// 立即升级
    /// </summary>
    public void InstantResearch()
    {
        TechnologyManager.instance.InstantResearchTech(now_info.ExcelID);
    }

    /// <summary>
    /// 刷新资源显示情况
    /// </summary>
    private bool RefreshResource(TechInfo info)
    {
        // The flag is combined with each result instead of returning early, so every row's label
        // and icon are updated even after one requirement fails.
        bool data_ok_flag = true;
        uint need_res = 0;
        uint now_res = 0;

        // 钻石
        diamond_label.text = info.Diamond.ToString();
        // The base time is divided by one plus the university bonus and truncated to whole
        // seconds; 3600 seconds with a ResearchAcc of 1 gives 1800.
        int need_time = (int)(info.ResearchTime / (1 + university_info.ResearchAcc));
        time_label.text = U3dCmn.GetFullTimeStrFromSec(need_time);

        // 学院等级
        if (need_university_level_label != null)
        {
            // This row is optional in the layout; without it the university level is left out of
            // the result, though RevealPanel still checks it for the speed-up button.
            now_res = BuildingManager.UniversityLevel;
            need_res = info.UniversityLevel;

            now_university_level_label.text = "Lv" + now_res;
            need_university_level_label.text = "Lv" + need_res;

            data_ok_flag = now_res >= need_res && data_ok_flag;
            U3dCmn.ShowIsOkIcon(university_level_accord_icon, now_res >= need_res);
        }

        // 金币
        now_res = CommonData.player_online_info.Gold;
        need_res = info.Gold;

        now_gold_label.text = U3dCmn.GetNumStr(now_res);
        need_gold_label.text = U3dCmn.GetNumStr(need_res);

        data_ok_flag = now_res >= need_res && data_ok_flag;
        U3dCmn.ShowIsOkIcon(gold_accord_icon, now_res >= need_res);

        // 食物
        now_res = CommonData.player_online_info.Food;
        need_res = info.Food;

        now_food_label.text = U3dCmn.GetNumStr(now_res);
        need_food_label.text = U3dCmn.GetNumStr(need_res);

        data_ok_flag = now_res >= need_res && data_ok_flag;
        U3dCmn.ShowIsOkIcon(food_accord_icon, now_res >= need_res);

        // 木材
        now_res = CommonData.player_online_info.Wood;
        need_res = info.Wood;

        now_wood_label.text = U3dCmn.GetNumStr(now_res);
        need_wood_label.text = U3dCmn.GetNumStr(need_res);

        data_ok_flag = now_res >= need_res && data_ok_flag;
        U3dCmn.ShowIsOkIcon(wood_accord_icon, now_res >= need_res);

        // 铁矿
        now_res = CommonData.player_online_info.Ore;
        need_res = info.Ore;

        now_ore_label.text = U3dCmn.GetNumStr(now_res);
        need_ore_label.text = U3dCmn.GetNumStr(need_res);

        data_ok_flag = now_res >= need_res && data_ok_flag;
        U3dCmn.ShowIsOkIcon(ore_accord_icon, now_res >= need_res);

        // A row with ExcelID 0 never counts as met, whatever the resource results were.
        if (info.ExcelID == 0)//已研究到最高级
        {
            data_ok_flag = false;
        }

        return data_ok_flag;
    }
    #endregion
}
