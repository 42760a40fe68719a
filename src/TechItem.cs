/*
 * Shows one row of the university's tech list and tells its state apart: available, locked,
 * researching with a live countdown, or waiting in the research queue. The owner calls one of
 * three initializers to fill the row. InitialTechData shows the next level to research, and
 * InitialResearchingData and InitialResearchWaitData show a running or queued upgrade. The private
 * handlers open the shared ResearchTechPanel, ask for confirmation before cancelling, or open the
 * accelerate window. They use the tech, event or queue data that the last initializer stored.
 * While research runs, a Countdown coroutine updates the time label and slider once a second.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 科技条目
/// </summary>
public class TechItem : MonoBehaviour
{
    #region UI属性
    /// <summary>
    /// Shared detail panel opened with this row's now_info when an idle, unlocked row is opened.
    /// </summary>
    public ResearchTechPanel research_tech_panel;

    /// <summary>
    /// Row for the level after the one held; at max level no such row exists, so only the tech id
    /// is put back.
    /// </summary>
    TechInfo now_info;                                  // 科技信息

    public UISprite tech_icon;                          // 科技图标
    public UISprite tech_status_bg;                     // 科技条目背景
    public UILabel tech_name;
    public UILabel tech_desc;
    public GameObject tech_arrow;                       // 提示箭头
    public GameObject research_obj;                     // 科技研究状态窗口
    public UISlider research_time_slider;               // 研究时间滑条
    public UILabel research_time_label;                 // 科技研究时间显示
    public GameObject cancel_btn;                       // 取消研究按钮
    public UIImageButton speed_up_btn;                  // 加速按钮

    public GameObject lock_icon;                        // 条目锁定
    public UILabel unlock_label;
    /// <summary>
    /// Set only by InitialResearchingData; the cancel and speed-up handlers read its event id and
    /// times.
    /// </summary>
    GAMECMD.ResearchTimeEvent now_time_event;
    /// <summary>
    /// Set only by InitialResearchWaitData; the wait-cancel confirmation reads its queue id.
    /// </summary>
    GAMECMD.ResearchWaitUnit now_wait_unit;
    /// <summary>
    /// Full research duration, used as the slider denominator in Countdown; 0 makes the slider show
    /// full.
    /// </summary>
    uint total_time = 0;
    #endregion

    #region 内部属性
    /// <summary>
    /// Set by both research initializers, so a row that is researching or queued does not open the
    /// detail panel.
    /// </summary>
    bool research = false;
    /// <summary>
    /// False when even the first level needs a higher university, which keeps the detail panel
    /// closed.
    /// </summary>
    private bool can_train = true;
    #endregion

    #region 外部接口
    void Start()
    {

    }
    /// <summary>
    /// 初始化科技数据
    /// </summary>
    public void InitialTechData(TechDesc desc_info)        // 具体数据由外部负责填充
    {
        // nLevel2 of the top unit is the level already held, so one more is the level to research.
        GAMECMD.TechnologyUnit unit = TechnologyManager.instance.GetTopTech(desc_info.ExcelID);
        TechInfo info = U3dCmn.GetTechInfoFromMb(desc_info.ExcelID, unit.nLevel2 + 1);
        // The first level's university requirement decides whether the whole tech counts as
        // locked.
        TechInfo first_info = U3dCmn.GetTechInfoFromMb(desc_info.ExcelID, 1);

        now_info = info;
        if (now_info.ExcelID == 0)
        {
            now_info.ExcelID = unit.nExcelID1;
        }
        tech_icon.spriteName = desc_info.IconName;
        tech_name.text = desc_info.Name + " Lv" + unit.nLevel2;

        research_obj.SetActive(false);

        // 描述内容
        if (first_info.UniversityLevel > BuildingManager.UniversityLevel)
        {
            // The locked text is formatted with the university level that the first level needs,
            // and the description stays empty.
            unlock_label.text = string.Format(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.UNLOCK_TECH_NEED_LEVEL), first_info.UniversityLevel);
            tech_desc.text = string.Empty;
        }
        else
        {
            // Effect is a fraction shown as a percentage in the description format. For example,
            // 0.05 becomes 5. At max level (no next row) the top level's effect shows.
            tech_desc.text = string.Format(desc_info.Desc, (info.ExcelID == 0 ? U3dCmn.GetTechInfoFromMb(desc_info.ExcelID, unit.nLevel2) : info).Effect * 100);
            unlock_label.text = string.Empty;
        }
        // 状态背景
        if (CheckStatus(info))
        {
            // A transparent background marks a row whose next level can be researched now;
            // "tech_no" marks anything unmet or max level.
            tech_status_bg.spriteName = U3dCmn.GetTransparentPic();
        }
        else
        {
            tech_status_bg.spriteName = "tech_no";
        }

        // A tech whose first level needs a higher university is locked and opens no panel.
        lock_icon.SetActive(first_info.UniversityLevel > BuildingManager.UniversityLevel);
        // Uses the same test as the lock icon, so a row is unlocked exactly when its icon is
        // hidden.
        can_train = first_info.UniversityLevel <= BuildingManager.UniversityLevel;
    }

    public void InitialResearchingData(GAMECMD.ResearchTimeEvent time_event)
    {
        now_time_event = time_event;
        research = true;

        research_obj.SetActive(true);
        tech_arrow.SetActive(false);

        // 科技基本信息
        TechDesc desc = U3dCmn.GetTechDescFromMb(time_event.nExcelID2);

        tech_icon.spriteName = U3dCmn.GetTechDescFromMb(time_event.nExcelID2).IconName;
        // The upgrade text gets the tech name, the level being left (nLevel3 minus one) and the
        // target level nLevel3.
        tech_name.text = string.Format(
            U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.TECH_UPGRADE_DESC),
            desc.Name,
            time_event.nLevel3 - 1,
            time_event.nLevel3
            );
        // The description shows the effect at the target level, as a percentage.
        tech_desc.text = string.Format(desc.Desc, U3dCmn.GetTechInfoFromMb(time_event.nExcelID2, time_event.nLevel3).Effect * 100);
        // 状态背景
        tech_status_bg.spriteName = U3dCmn.GetTransparentPic();
        // Kept before the countdown starts, since each tick divides by this value.
        total_time = time_event.nTotalTime5;
        // 研究时间
        StopCoroutine("Countdown");                                          // 启动倒计时
        // Stopping by name first keeps a reused row from running two countdowns. nLeftTime4 is
        // passed as an end timestamp in seconds, because Countdown subtracts the current time from
        // it.
        StartCoroutine("Countdown", (int)time_event.nLeftTime4);
        // 立即升级按钮
        speed_up_btn.collider.enabled = true;
        speed_up_btn.target.spriteName = "button2";
        // 锁定
        lock_icon.SetActive(false);
        // The cancel button is rebound on each fill, so it follows the mode set last: running
        // research here, the queue entry in InitialResearchWaitData.
        unlock_label.text = string.Empty;
        // 取消按钮
        UIEventListener.Get(cancel_btn).onClick = CancelResearch;
    }

    /// <summary>
    /// 初始化研究等待数据
    /// </summary>
    public void InitialResearchWaitData(GAMECMD.ResearchWaitUnit wait_unit)
    {
        now_wait_unit = wait_unit;

        research = true;

        research_obj.SetActive(true);
        tech_arrow.SetActive(false);

        // 科技基本信息
        TechDesc desc = U3dCmn.GetTechDescFromMb(wait_unit.nExcelID2);

        tech_icon.spriteName = U3dCmn.GetTechDescFromMb(wait_unit.nExcelID2).IconName;
        tech_name.text = string.Format(
            U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.TECH_UPGRADE_DESC),
            desc.Name,
            wait_unit.nLevel3 - 1,
            wait_unit.nLevel3
            );
        // As for running research, the description shows the queued target level's effect.
        tech_desc.text = string.Format(desc.Desc, U3dCmn.GetTechInfoFromMb(wait_unit.nExcelID2, wait_unit.nLevel3).Effect * 100);

        // 状态背景
        tech_status_bg.spriteName = U3dCmn.GetTransparentPic();

        // 研究时间
        research_time_slider.sliderValue = 0f;
        // A queued upgrade has no timer yet, so the slider is empty and the waiting text replaces
        // the time; speed-up is turned off below.
        research_time_label.text = string.Format(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.WAITING));
        // 立即升级按钮
        speed_up_btn.collider.enabled = false;
        speed_up_btn.target.spriteName = "button_disable";
        // 锁定
        lock_icon.SetActive(false);
        unlock_label.text = string.Empty;
        // 取消按钮
        UIEventListener.Get(cancel_btn.gameObject).onClick = CancelWaitResearch;
    }
    #endregion

    #region 内部方法
    /// <summary>
    /// 打开研究科技窗口
    /// </summary>
    private void OpenResearchTechWin()
    {
        // Opens the detail panel only for a row that is neither researching nor queued, and whose
        // first level the university allows.
        if (!research && can_train)
        {
            research_tech_panel.RevealPanel(now_info);
        }
    }

    /// <summary>
    /// 检测该科技是否可以被研究
    /// </summary>
    bool CheckStatus(TechInfo info)
    {
        // A missing next-level row, as at max level, is never researchable.
        if (info.ExcelID == 0)
        {
            return false;
        }
        if (info.UniversityLevel > BuildingManager.UniversityLevel)
        {
            return false;
        }
        // The remaining checks are combined with && like RefreshResource, without the university
        // row being optional.
        bool ret = true;
        uint need_res = 0;
        uint now_res = 0;

        now_res = BuildingManager.UniversityLevel;
        need_res = info.UniversityLevel;
        ret = now_res >= need_res && ret;

        now_res = CommonData.player_online_info.Gold;
        need_res = info.Gold;
        ret = now_res >= need_res && ret;

        now_res = CommonData.player_online_info.Food;
        need_res = info.Food;
        ret = now_res >= need_res && ret;

        now_res = CommonData.player_online_info.Wood;
        need_res = info.Wood;
        ret = now_res >= need_res && ret;

        now_res = CommonData.player_online_info.Ore;
        need_res = info.Ore;
        ret = now_res >= need_res && ret;

        return ret;
    }

    IEnumerator Countdown(int EndTimeSec)
    {
        // 刷新时间计数
        int sec = EndTimeSec - DataConvert.DateTimeToInt(System.DateTime.Now);
        // The first value is clamped to zero; an end time already past skips the loop and goes
        // straight to the finished display.
        if (sec < 0)
        {
            sec = 0;
        }
        // The exact zero test ends the loop, which the clamps make reachable once the end time has
        // passed.
        while (sec != 0)
        {
            sec = EndTimeSec - DataConvert.DateTimeToInt(System.DateTime.Now);
            if (sec < 0)
            {
                sec = 0;
            }
            research_time_label.text = U3dCmn.GetFullTimeStrFromSec(sec);
            float progress = 1f;
            if (total_time != 0)
            {
                // Progress is the elapsed share of the total; with 600 total and 150 seconds left
                // it is 1 - 150/600 = 0.75.
                progress = 1f - ((float)sec) / total_time;
            }
            research_time_slider.sliderValue = progress;
            // Waits one second between updates, so the label ticks about once a second.
            yield return new WaitForSeconds(1f);
        }
        // The finished display is set explicitly, including when the loop never ran.
        research_time_slider.sliderValue = 1f;
        research_time_label.text = "00:00:00";
    }

    /// <summary>
    /// 取消研究
    /// </summary>
    /// <param name="obj"></param>
    void CancelResearch(GameObject obj)
    {
        string warnning_str = U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.SURE_CANCEL_WORK);
        // Nothing is cancelled until the player confirms in the popup, which then calls
        // SureCancelResearch.
        PopConfirmWin.instance.ShowPopWin(warnning_str, SureCancelResearch);
    }

    void SureCancelResearch(GameObject obj)
    {
        // Cancels by the event id stored from the last InitialResearchingData call.
        TechnologyManager.instance.CancelResearchTech(now_time_event.nEventID1);
    }

    void CancelWaitResearch(GameObject obj)
    {
        string warnning_str = U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.SURE_CANCEL_WAIT_WORK);
        // Confirms with the wait-queue text, then SureCancelWaitResearch cancels by the stored
        // queue id.
        PopConfirmWin.instance.ShowPopWin(warnning_str, SureCancelWaitResearch);
    }

    void SureCancelWaitResearch(GameObject obj)
    {
        TechnologyManager.instance.CancelWaitResearch(now_wait_unit.nID1);
    }

    /// <summary>
    /// 打开加速窗口
    /// </summary>
    void SpeedUp()
    {
        // OpenWindow can return null, in which case nothing is initialized.
        GameObject speedUpWinObj = AccelerateWin.OpenWindow();
        if (speedUpWinObj != null)
        {
            // Passes the remaining time, total time and event id of the running research, tagged
            // with the research accelerate type.
            speedUpWinObj.GetComponent<AccelerateWin>().InitialData(
                now_time_event.nLeftTime4,
                now_time_event.nTotalTime5,
                now_time_event.nEventID1,
                (uint)CMNCMD.enum_accelerate_type.research
                );
        }
    }

    #endregion
}
