/*
 * Drives the panel for the one equipment slot picked from a HeroEquipItem. InitialData chooses one
 * of three modes. An empty slot offers to put on the best owned item. A filled slot that has an
 * owned item of higher quality offers a swap. Otherwise, owned items of the same slot are listed
 * as synthesis material. Each call rebinds the operate button's click to DressEquip, ChangeEquip
 * or SynthEquip, and these pass dress_equip, synth_equip and the selected material rows to
 * EquipManager. RefreshData replays InitialData with the last slot, and RefreshExp totals the
 * experience of the rows in synthed_equip_list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class OperateEquipPanel : MonoBehaviour
{
    public CharInfoWin          char_info_win;

    public GameObject           property_panel;
    public GameObject           operate_equip_panel;

    public GameObject           self_equip_obj;
    public UISprite             self_equip_icon;
    public UILabel              self_equip_name;
    public GameObject           self_equip_item1;
    public GameObject           self_equip_item2;
    public GameObject           self_equip_item3;
    public GameObject           high_equip_item1;
    public GameObject           high_equip_item2;
    public GameObject           high_equip_item3;
    public UILabel              self_equip_upgrade_title;
    public UISlider             self_equip_exp_slider;
    public UILabel              self_exp_label;
    public GameObject           self_equip_star;
    public UILabel              max_level_label;

    public GameObject           another_equip_obj;
    public UISprite             another_equip_icon;
    public UILabel              another_equip_name;
    public GameObject           another_equip_item1;
    public GameObject           another_equip_item2;
    public GameObject           another_equip_item3;
    public GameObject           another_equip_star;

    public UILabel              no_equip_label;

    public UIDraggablePanel     synth_equip_panel;
    public UIGrid               synth_equip_grid;
    public GameObject           synth_equip_item;
    public UILabel              total_synth_exp_label;

    public GameObject           operate_btn;
      
    public GameObject           star_item;

    /// <summary>
    /// Candidate from GetTopEquipBySlot. An nEquipID1 of 0 means no better item was found.
    /// </summary>
    private GAMECMD.EquipUnit   dress_equip;
    /// <summary>
    /// Equipped item used as the synthesis target. It is set only when the synthesis mode is
    /// chosen.
    /// </summary>
    private GAMECMD.CharEquip   synth_equip;

    /// <summary>
    /// Selected material rows. This class only clears, sorts and reads the list, and SynthEquip
    /// sends its entries in sorted order.
    /// </summary>
    public List<SynthEquipItem> synthed_equip_list = new List<SynthEquipItem>();

    /// <summary>
    /// Slot last passed to InitialData, kept so RefreshData can rebuild the panel for it.
    /// </summary>
    private HeroEquipItem       now_equip_item = new HeroEquipItem();

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    /// <summary>
    /// The branch taken depends on whether the slot holds an item and, if it does, whether an owned
    /// item of strictly higher quality exists.
    /// </summary>
    public void InitialData(HeroEquipItem equip_item)
    {
        // Labels are cleared and the button collider and sprite re-enabled on every call.
        // InitialSelfEquip may disable them for a max-level item, and text from the previous slot
        // must not linger.
        synth_equip_panel.gameObject.SetActive(true);

        now_equip_item = equip_item;
        operate_btn.collider.enabled = true;
        operate_btn.GetComponent<UIImageButton>().target.spriteName = "button1";
        no_equip_label.text = string.Empty;
        total_synth_exp_label.text = string.Empty;

        // An nEquipID1 of 0 is the empty placeholder built by HeroEquipItem.
        if (equip_item.equip_unit.nEquipID1 == 0)
        {
            self_equip_obj.SetActive(false);
            // With a quality threshold of 0, any owned item for this slot whose top quality is
            // above 0 counts as a candidate.
            dress_equip = GetTopEquipBySlot((uint)equip_item.slot_id, 0);

            if(dress_equip.nEquipID1 > 0)
            {
                another_equip_obj.SetActive(true);
                InitialAnotherEquip(dress_equip);

                operate_btn.SetActive(true);
                operate_btn.GetComponentInChildren<UILabel>().text = U3dCmn.GetWarnErrTipFromMB((int)OTHER_TIPS_TYPE.OTT_PUTON);
                UIEventListener.Get(operate_btn).onClick = DressEquip;
            }
            else
            {
                another_equip_obj.SetActive(false);

                operate_btn.gameObject.SetActive(false);

                no_equip_label.text = U3dCmn.GetWarnErrTipFromMB((int)OTHER_TIPS_TYPE.OTT_NO_SUIT_EXPLORE);
            }

            // An empty slot never shows the synthesis list, whichever branch was taken above.
            synth_equip_panel.gameObject.SetActive(false);
        }
        else
        {
            self_equip_obj.SetActive(true);

            // The threshold is the quality of the equipped item. With quality 3 equipped, an owned
            // best of 4 gives the swap mode, while an owned best of 3 falls through to synthesis.
            dress_equip = GetTopEquipBySlot((uint)equip_item.slot_id, U3dCmn.GetEquipInfo(equip_item.equip_unit.nExcelID3, equip_item.equip_unit.nLevel4).Quality);
            // This runs before the mode is chosen, and at max level it may disable the button even
            // when the synthesis branch later shows it.
            InitialSelfEquip(equip_item.equip_unit, dress_equip);

            if (dress_equip.nEquipID1 > 0)
            {
                synth_equip_panel.gameObject.SetActive(false);

                another_equip_obj.SetActive(true);
                InitialAnotherEquip(dress_equip);

                operate_btn.gameObject.SetActive(true);
                operate_btn.GetComponentInChildren<UILabel>().text = U3dCmn.GetWarnErrTipFromMB((int)OTHER_TIPS_TYPE.OTT_CHANGE_EQUIP);
                UIEventListener.Get(operate_btn).onClick = ChangeEquip;
            }
            else
            {
                synth_equip = equip_item.equip_unit;

                // The returned count is the number of material rows created. Zero leaves nothing
                // to synthesise, so a hint is shown instead.
                if(InitialSynthEquipPanel((uint)equip_item.slot_id) > 0)
                {
                    synth_equip_panel.gameObject.SetActive(true);
                    another_equip_obj.SetActive(false);

                    operate_btn.gameObject.SetActive(true);
                    operate_btn.GetComponentInChildren<UILabel>().text = U3dCmn.GetWarnErrTipFromMB((int)OTHER_TIPS_TYPE.OTT_SYNTH);
                    UIEventListener.Get(operate_btn).onClick = SynthEquip;

                    // This static flag stays set until CloseEquipPanel clears it.
                    CharInfoWin.open_synth_equip_panel = true;
                }
                else
                {
                    synth_equip_panel.gameObject.SetActive(false);
                    another_equip_obj.SetActive(false);

                    no_equip_label.text = U3dCmn.GetWarnErrTipFromMB((int)OTHER_TIPS_TYPE.OTT_NO_SUIT_EXPLORE);
                    operate_btn.gameObject.SetActive(false);
                }
            }
        }
    }

    public void RefreshData()
    {
        InitialData(now_equip_item);
    }

    /// <summary>
    /// Leaves synthesis mode and rebuilds the character window from scratch.
    /// </summary>
    private void CloseEquipPanel()
    {
        CharInfoWin.open_synth_equip_panel = false;

        char_info_win.InitialData();
    }

    /// <summary>
    /// Fills the current-item half of the panel with its name, stars, stats, level progress and
    /// next-level stats. high_equip matters only at max level, where it decides whether the operate
    /// button stays usable for a swap.
    /// </summary>
    public void InitialSelfEquip(GAMECMD.CharEquip equip_unit, GAMECMD.EquipUnit high_equip)
    {
        EquipInfo equip_info = U3dCmn.GetEquipInfo(equip_unit.nExcelID3, equip_unit.nLevel4);
        EquipDescInfo equip_desc = U3dCmn.GetEquipDesc(equip_unit.nExcelID3);

        self_equip_icon.spriteName = equip_desc.IconName;
        self_equip_name.text = equip_info.Name;

        self_equip_exp_slider.gameObject.SetActive(true);
        self_equip_exp_slider.GetComponentInChildren<UILabel>().text = "Lv."+equip_unit.nLevel4;

        U3dCmn.ShowEquipStar(self_equip_star, star_item, (int)equip_info.Quality);

        EquipInfo next_equip_info = U3dCmn.GetEquipInfo(equip_unit.nExcelID3, equip_unit.nLevel4 + 1);

        List<CMNCMD.PropertyIconInfo> property_list = U3dCmn.GetEquipValidProperty(equip_info);
        // All three rows are filled from indices 0 to 2, and only when the list has exactly
        // PET_MAX_COUNT entries. Any other count hides all three rows.
        if (property_list.Count == (int)EQUIP_VALID_PROPERTY.PET_MAX_COUNT)
        {
            self_equip_item1.SetActive(true);
            self_equip_item2.SetActive(true);
            self_equip_item3.SetActive(true);

            self_equip_item1.GetComponentInChildren<UISprite>().spriteName = property_list[0].icon_name;
            U3dCmn.GetChildObjByName(self_equip_item1, "Name").GetComponent<UILabel>().text = property_list[0].title;
            U3dCmn.GetChildObjByName(self_equip_item1, "Num").GetComponent<UILabel>().text = "+" + property_list[0].num + "%";

            self_equip_item2.GetComponentInChildren<UISprite>().spriteName = property_list[1].icon_name;
            U3dCmn.GetChildObjByName(self_equip_item2, "Name").GetComponent<UILabel>().text = property_list[1].title;
            U3dCmn.GetChildObjByName(self_equip_item2, "Num").GetComponent<UILabel>().text = "+" + property_list[1].num + "%";

            self_equip_item3.GetComponentInChildren<UISprite>().spriteName = property_list[2].icon_name;
            U3dCmn.GetChildObjByName(self_equip_item3, "Name").GetComponent<UILabel>().text = property_list[2].title;
            U3dCmn.GetChildObjByName(self_equip_item3, "Num").GetComponent<UILabel>().text = "+" + property_list[2].num + "%";
        }
        else
        {
            self_equip_item1.SetActive(false);
            self_equip_item2.SetActive(false);
            self_equip_item3.SetActive(false);
        }

        // An ExcelID of 0 on the next-level record means the item is at max level, so upgrade text
        // and next-level stats are cleared.
        if (next_equip_info.ExcelID == 0)
        {
            self_equip_upgrade_title.text = string.Empty;
            self_exp_label.text = string.Empty;

            high_equip_item1.SetActive(false);
            high_equip_item2.SetActive(false);
            high_equip_item3.SetActive(false);

            // The slider is set full and then hidden, and the max-level text shows the level
            // instead.
            self_equip_exp_slider.sliderValue = 1.0f;

            max_level_label.text = string.Format(U3dCmn.GetWarnErrTipFromMB((int)OTHER_TIPS_TYPE.OTT_HAS_MAX_LEVEL), equip_unit.nLevel4);
            self_equip_exp_slider.gameObject.SetActive(false);

            // With no higher-quality candidate there is nothing left for the button to do, so it
            // is greyed out and its collider turned off.
            if (high_equip.nExcelID2 == 0)
            {
                operate_btn.collider.enabled = false;
                operate_btn.GetComponent<UIImageButton>().target.spriteName = "button_disable";
            }
            else
            {
                operate_btn.collider.enabled = true;
                operate_btn.GetComponent<UIImageButton>().target.spriteName = "button1";
            }
        }
        else
        {
            self_equip_upgrade_title.text = "Lv."+equip_unit.nLevel4 + "->Lv."+ (equip_unit.nLevel4+1);

            self_equip_exp_slider.gameObject.SetActive(true);
            // Progress toward the next level: 120 experience against a requirement of 300 gives
            // 0.4 and the label "120/300".
            float exp_value = (float)equip_unit.nExp5 / (float)next_equip_info.Exp;
            self_equip_exp_slider.sliderValue = exp_value;
            self_exp_label.text = equip_unit.nExp5 + "/" + next_equip_info.Exp;

            max_level_label.text = string.Empty;

            operate_btn.collider.enabled = true;
            operate_btn.GetComponent<UIImageButton>().target.spriteName = "button1";

            // The same list variable is reused for the next level's stats, which fill the
            // high_equip rows under the same count rule.
            property_list = U3dCmn.GetEquipValidProperty(next_equip_info);
            if (property_list.Count == (int)EQUIP_VALID_PROPERTY.PET_MAX_COUNT)
            {
                high_equip_item1.SetActive(true);
                high_equip_item2.SetActive(true);
                high_equip_item3.SetActive(true);

                high_equip_item1.GetComponentInChildren<UISprite>().spriteName = property_list[0].icon_name;
                U3dCmn.GetChildObjByName(high_equip_item1, "Name").GetComponent<UILabel>().text = property_list[0].title;
                U3dCmn.GetChildObjByName(high_equip_item1, "Num").GetComponent<UILabel>().text = "+" + property_list[0].num + "%";

                high_equip_item2.GetComponentInChildren<UISprite>().spriteName = property_list[1].icon_name;
                U3dCmn.GetChildObjByName(high_equip_item2, "Name").GetComponent<UILabel>().text = property_list[1].title;
                U3dCmn.GetChildObjByName(high_equip_item2, "Num").GetComponent<UILabel>().text = "+" + property_list[1].num + "%";

                high_equip_item3.GetComponentInChildren<UISprite>().spriteName = property_list[2].icon_name;
                U3dCmn.GetChildObjByName(high_equip_item3, "Name").GetComponent<UILabel>().text = property_list[2].title;
                U3dCmn.GetChildObjByName(high_equip_item3, "Num").GetComponent<UILabel>().text = "+" + property_list[2].num + "%";
            }
            else
            {
                high_equip_item1.SetActive(false);
                high_equip_item2.SetActive(false);
                high_equip_item3.SetActive(false);
            }
        }

    }

    /// <summary>
    /// Fills the candidate-item half of the panel. EquipUnit keeps its Excel id and level in
    /// nExcelID2 and nLevel3, where CharEquip uses nExcelID3 and nLevel4.
    /// </summary>
    public void InitialAnotherEquip(GAMECMD.EquipUnit equip_unit)
    {
        EquipInfo equip_info = U3dCmn.GetEquipInfo(equip_unit.nExcelID2, equip_unit.nLevel3);
        EquipDescInfo equip_desc = U3dCmn.GetEquipDesc(equip_unit.nExcelID2);

        another_equip_icon.spriteName = equip_desc.IconName;
        another_equip_name.text = equip_info.Name;

        U3dCmn.ShowEquipStar(another_equip_star, star_item, (int)equip_info.Quality);

        List<CMNCMD.PropertyIconInfo> property_list = U3dCmn.GetEquipValidProperty(equip_info);
        if (property_list.Count == (int)EQUIP_VALID_PROPERTY.PET_MAX_COUNT)
        {
            another_equip_item1.SetActive(true);
            another_equip_item2.SetActive(true);
            another_equip_item3.SetActive(true);

            another_equip_item1.GetComponentInChildren<UISprite>().spriteName = property_list[0].icon_name;
            U3dCmn.GetChildObjByName(another_equip_item1, "Name").GetComponent<UILabel>().text = property_list[0].title;
            U3dCmn.GetChildObjByName(another_equip_item1, "Num").GetComponent<UILabel>().text = "+" + property_list[0].num + "%";

            another_equip_item2.GetComponentInChildren<UISprite>().spriteName = property_list[1].icon_name;
            U3dCmn.GetChildObjByName(another_equip_item2, "Name").GetComponent<UILabel>().text = property_list[1].title;
            U3dCmn.GetChildObjByName(another_equip_item2, "Num").GetComponent<UILabel>().text = "+" + property_list[1].num + "%";

            another_equip_item3.GetComponentInChildren<UISprite>().spriteName = property_list[2].icon_name;
            U3dCmn.GetChildObjByName(another_equip_item3, "Name").GetComponent<UILabel>().text = property_list[2].title;
            U3dCmn.GetChildObjByName(another_equip_item3, "Num").GetComponent<UILabel>().text = "+" + property_list[2].num + "%";
        }
        else
        {
            another_equip_item1.SetActive(false);
            another_equip_item2.SetActive(false);
            another_equip_item3.SetActive(false);
        }
    }

    /// <summary>
    /// Rebuilds the material grid. It clears any previous selection and rows, sorts the keys of
    /// ItemsManager.EquipMap with EquipCompare, and adds one SynthEquipItem row for each owned item
    /// whose slot matches. It returns how many rows were added.
    /// </summary>
    public int InitialSynthEquipPanel(uint slot)
    {
        int grid_num = 0;
        synthed_equip_list.Clear();
        total_synth_exp_label.text = string.Empty;

        U3dCmn.DeleteChildObj(synth_equip_grid.gameObject);

        ArrayList equip_key_list = new ArrayList(ItemsManager.EquipMap.Keys);
        EquipCompare compare_func = new EquipCompare();

        equip_key_list.Sort(compare_func);

        for (int i = 0, max_row = equip_key_list.Count; i < max_row; i++)
        {
            GAMECMD.EquipUnit temp_equip_unit = (GAMECMD.EquipUnit)ItemsManager.EquipMap[equip_key_list[i]];
            EquipInfo temp_equip_info = U3dCmn.GetEquipInfo(temp_equip_unit.nExcelID2, temp_equip_unit.nLevel3);

            if (temp_equip_info.Slot == slot)
            {
                // Row names are zero-padded to two digits, so the first row is item00 and the
                // thirteenth is item12.
                string equip_item_name = string.Format("item{0:D2}", grid_num);
                GameObject temp_equip_item = NGUITools.AddChild(synth_equip_grid.gameObject, synth_equip_item);
                temp_equip_item.name = equip_item_name;
                temp_equip_item.GetComponent<SynthEquipItem>().InitialData(temp_equip_unit);

                grid_num++;
            }
        }

        // The grid is laid out after all rows are added, and the scroll panel is then reset to its
        // start.
        synth_equip_grid.Reposition();
        synth_equip_panel.ResetPosition();

        return grid_num;
    }

    /// <summary>
    /// Returns the owned item of highest quality for the slot only when that quality is strictly
    /// above the given one. Otherwise it returns a new empty EquipUnit, which callers detect with
    /// nEquipID1 of 0.
    /// </summary>
    public GAMECMD.EquipUnit GetTopEquipBySlot(uint slot, uint quality)
    {
        GAMECMD.EquipUnit temp_equip_unit = new GAMECMD.EquipUnit();

        uint top_quality = 0;

        GAMECMD.EquipUnit top_equip = ItemsManager.instance.GetTopEquip(slot, ref top_quality);

        if(top_quality > quality)
        {
            temp_equip_unit = top_equip;
        }

        return temp_equip_unit;
    }

    /// <summary>
    /// 穿装备
    /// </summary>
    private void DressEquip(GameObject obj)
    {
        // Sends the candidate chosen in the last InitialData call.
        EquipManager.Instance.DressEquip(dress_equip);
    }

    /// <summary>
    /// 替换装备
    /// </summary>
    private void ChangeEquip(GameObject obj)
    {
        // Same request as DressEquip. Only the button label differs between the two modes.
        EquipManager.Instance.DressEquip(dress_equip);
    }

    /// <summary>
    /// Adds up synth_exp over the selected rows: 50 and 30 give 80, which fills the tip text. A
    /// total of 0 clears the label.
    /// </summary>
    public void RefreshExp()
    {
        uint total_synth_exp = 0;

        for (int i = 0, max_row = synthed_equip_list.Count; i < max_row; i++)
        {
            SynthEquipItem equip_item = synthed_equip_list[i];

            total_synth_exp += equip_item.synth_exp;
        }

        if (total_synth_exp == 0)
        {
            total_synth_exp_label.text = string.Empty;
        }
        else
        {
            total_synth_exp_label.text = string.Format(U3dCmn.GetWarnErrTipFromMB((int)OTHER_TIPS_TYPE.OTT_SYNTH_LEVEL_EXP), total_synth_exp);
        }
    }

    /// <summary>
    /// 装备合成
    /// </summary>
    void  SynthEquip(GameObject obj)
    {
        // Material ids are sent in descending experience order: exps 30, 80 and 50 are sent as 80,
        // 50, 30.
        synthed_equip_list.Sort(SortSynthEquipList);

        ulong[] synth_equip_array = new ulong[synthed_equip_list.Count];

        for (int i = 0, max_row = synth_equip_array.Length; i < max_row; i++)
        {
            synth_equip_array[i] = synthed_equip_list[i].now_equip_unit.nEquipID1;
        }

        EquipManager.Instance.SynthEquip(synth_equip, synth_equip_array);
    }

    /// <summary>
    /// Comparison for descending order by synth_exp, returning -1 when equip1 has more. Ties return
    /// 0, and List.Sort is not stable, so rows with equal experience may end up in either order.
    /// </summary>
    public int SortSynthEquipList(SynthEquipItem equip1, SynthEquipItem equip2)
    {
        int rv = 0;

        if (equip1.synth_exp > equip2.synth_exp)
        {
            rv = -1;
        }
        else if (equip1.synth_exp < equip2.synth_exp)
        {
            rv = 1;
        }
        else
        {
            rv = 0;
        }

        return rv;
    }
}
