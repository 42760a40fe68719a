using UnityEngine;

/// <summary>
/// One row of the merge list in OperateEquipPanel: an owned item that can be merged into the worn
/// one. A click picks or drops it, and the panel shows the total experience of the picked rows.
/// </summary>
public class SynthEquipItem : MonoBehaviour
{
    public UISprite             icon;
    public UILabel              name_label;
    public UILabel              exp_label;
    public UICheckbox           select_checkbox;

    public GAMECMD.EquipUnit    now_equip_unit;
    public uint                 synth_exp;

    // What the prefab wires: a click on the row toggles it.
    void Awake()
    {
        UIEventListener.Get(gameObject).onClick = SelectEquip;
    }

    public void InitialData(GAMECMD.EquipUnit unit)
    {
        now_equip_unit = unit;

        EquipInfo equip_info = U3dCmn.GetEquipInfo(unit.nExcelID2, unit.nLevel3);
        synth_exp = equip_info.SynthExp;

        icon.spriteName = U3dCmn.GetEquipDesc(unit.nExcelID2).IconName;
        name_label.text = equip_info.Name + " Lv." + unit.nLevel3;
        exp_label.text = "+" + synth_exp;
        select_checkbox.isChecked = false;
    }

    private void SelectEquip(GameObject obj)
    {
        OperateEquipPanel panel = GameObject.Find("CharInfo/CharInfoWin").GetComponent<CharInfoWin>().operate_equip_panel;

        select_checkbox.isChecked = !select_checkbox.isChecked;
        if (select_checkbox.isChecked)
        {
            panel.synthed_equip_list.Add(this);
        }
        else
        {
            panel.synthed_equip_list.Remove(this);
        }

        panel.RefreshExp();
    }
}
