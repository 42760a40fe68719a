/*
 * Runs the newbie guide and newbie quest flow and records completion per account in PlayerPrefs.
 * CheckNewbie chooses one of three outcomes: start the guide dialog, hide the quest icon for good,
 * or show it. Either flow counts as finished when its local flag is 1 or the server-side
 * NewbieGuideStep says so. The quest window opens only when a raycast from the UI camera through
 * the icon hits the icon itself. Otherwise DelayCheck retries every half second, until the icon is
 * hit or a method stops that coroutine by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GAMECMD;

public class TaskManager : MonoBehaviour
{
    private static TaskManager mInst;
    public GameObject newbie_icon;                          //新手图标
    public Camera uicamera;
    public GameObject prompt_arrow;

    /// <summary>
    /// The account name fills the placeholder so each account on the device has its own flag, e.g.
    /// "abc:NEWBIEGUIDE".
    /// </summary>
    public static string NEWBIE_GUIDE = "{0}:NEWBIEGUIDE";
    public static string NEWBIE_QUEST = "{0}:NEWBIEQUEST";

    public static int growFee_unread_num; //成长手册剩余未领取数量
    public static int dayFee_unread_num; //日福利手册剩余未领取数量
    public static int vipFee_unread_num; //vip手册剩余未领取数量

    public static TaskManager instance
    {
        get
        {
            // Same lazy singleton as SkillManager: an existing scene component is reused before a
            // persistent one is created.
            if (mInst == null)
            {
                mInst = FindObjectOfType(typeof(TaskManager)) as TaskManager;
                if (mInst == null)
                {
                    GameObject go = new GameObject("TaskManager");
                    DontDestroyOnLoad(go);
                    mInst = go.AddComponent<TaskManager>();
                }
            }
            return mInst;
        }
    }
    void Awake()
    {
       
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 新手引导入口
    /// </summary>
    public void CheckNewbie()
    {
        // Guide not finished: show the dialog and hide the icon; quest finished: hide the icon and
        // move it aside; otherwise: show the icon.
        if (WhetherFinishNewbieGuide() == false)
        {
            //弹出对白窗口
            GameObject win = U3dCmn.GetObjFromPrefab("NewbieGuideWin");
            NewbieGuideWin newbieWin = win.GetComponent<NewbieGuideWin>();
            if (newbieWin!=null)
	        {
                newbieWin.NextStep1(null);
	        }
            //隐藏新手任务
            newbie_icon.SetActive(false);
            
        }
        else if (WhetherFinishNewbieQuest())
        {
            NewbieQuestManager.finish_newbie = true;
            newbie_icon.SetActive(false);
            // Besides being hidden, the icon is moved to x = -1000 in local space.
            newbie_icon.transform.localPosition = new Vector3(-1000, 10, 0);
        }
        else 
        {
            newbie_icon.SetActive(true);
        }
        
        //检查任务目标是否已经完成
        NewbieQuestManager.Instance.WhetherCompleteNowQuest();
    }

    /// <summary>
    /// 检测是否已经完成任务引导
    /// </summary>
    /// <returns></returns>
    public bool WhetherFinishNewbieGuide()
    {
        bool state = false;
        string key = string.Format(NEWBIE_GUIDE, CommonData.player_online_info.AccountName);
        // Either source is enough: the local flag, or any step above 0 reported for the player.
        if (PlayerPrefs.GetInt(key, 0) == 1)
        {
            state = true;
        }

        if (CommonData.player_online_info.NewbieGuideStep > 0)
        {
            state = true;
        }
        return state;
    }
    /// <summary>
    /// 检测是否已经完成新手所有任务
    /// </summary>
    /// <returns></returns>
    public bool WhetherFinishNewbieQuest()
    {
        bool state = false;
        string key = string.Format(NEWBIE_QUEST, CommonData.player_online_info.AccountName);
        if (PlayerPrefs.GetInt(key, 0) == 1)
        {
            state = true;
        }

        // The step is compared with the number of quest entries; with 10 entries, a step of 10 or
        // more counts as finished.
        if (CommonData.player_online_info.NewbieGuideStep >= CommonMB.NewBieQuestInfo_Map.Count)
        {
            state = true;
        }

        return state;
    }

    //设置为已经完成新手引导
    public void FinishNewbieGuide()
    {
        string key = string.Format(NEWBIE_GUIDE, CommonData.player_online_info.AccountName);
        PlayerPrefs.SetInt(key, 1);
    }
    //设置为已经完成新手任务
    public void FinishNewbieQuest()
    {
        string key = string.Format(NEWBIE_QUEST, CommonData.player_online_info.AccountName);
        PlayerPrefs.SetInt(key, 1);
        newbie_icon.transform.localPosition = new Vector3(-1000, 10, 0);
        // Stopping by name only affects coroutines started by name, as in OpenNewbieQuestWinIfNoCover.
        StopCoroutine("DelayCheck");

        // Once the quest flow is done, the next guide quest is requested from QuestManager.
        QuestManager.Instance.GetGuideQuest();
    }

    //打开新手任务窗口
    public void OpenNewbieQuestWin()
    {
        // A pending retry is stopped so the window is not opened a second time by DelayCheck.
        StopCoroutine("DelayCheck");
        U3dCmn.GetObjFromPrefab("NewbieQuestWin");
    }

    //检测没有被遮盖则打开新手任务窗口
    public void OpenNewbieQuestWinIfNoCover()
    {
        // The icon's world position is projected to the screen and cast back as a ray, so the
        // closest collider under the icon is tested.
        Ray ray = uicamera.ScreenPointToRay(uicamera.WorldToScreenPoint(newbie_icon.gameObject.transform.position));
        RaycastHit hit;
        // If nothing is hit, neither the window nor a retry happens.
        if (Physics.Raycast(ray, out hit))
        {
            GameObject go = hit.collider.gameObject;
            // The collider's object name must match this string exactly for the window to open.
            if (go.name == "NiebieQuest")
            {
                OpenNewbieQuestWin();
            }
            else
            {
                // It is started by name so that StopCoroutine("DelayCheck") in other methods can
                // cancel it.
                StartCoroutine("DelayCheck");
            }
        }
    }

    IEnumerator DelayCheck()
    {
        // The half-second wait keeps repeating for as long as something covers the icon.
        yield return new WaitForSeconds(0.5f);
        OpenNewbieQuestWinIfNoCover();
    }

    /// <summary>
    /// 打开任务栏窗口
    /// </summary>
    public void OpenQuestWin()
    {
        // Any UI arrow on the city map is hidden before the quest window opens.
        U3dCmn.SendMessage("CityMap", "HideUIArrow", null);
        QuestWin.OpenWindow();
    }

    public void ShowNewBieIcon(bool show)
    {
        newbie_icon.SetActive(show);
    }

    //回调函数：响应获取每日任务的推送
    private void OnProcessGetFeeQuestDelegate()
    {
        // The reply ends the wait, so the loading indicator is hidden.
        LoadingManager.instance.HideLoading();
    }
}
