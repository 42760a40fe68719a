using UnityEngine;

/// <summary>
/// The hero window: its six equipment slots (HeroEquipItem), the action panel of the slot
/// clicked last (OperateEquipPanel) and one CharSkillItem row per skill of the table.
/// </summary>
public class CharInfoWin : MonoBehaviour
{
    // True while the merge list is open: InitialData then rebuilds the panel instead of closing it.
    public static bool open_synth_equip_panel = false;

    public GameObject           head_equip;
    public GameObject           armor_equip;
    public GameObject           socket_equip;
    public GameObject           weapon_equip;
    public GameObject           necklace_equip;
    public GameObject           ring_equip;
    public GameObject           equip_panel;

    public OperateEquipPanel    operate_equip_panel;
    public UIGrid               skill_grid;
    public GameObject           skill_item;

    private HeroEquipItem[]     equip_items;

    public static GameObject OpenWindow()
    {
        GameObject win = U3dCmn.GetObjFromPrefab("CharInfo/CharInfoWin");
        if (win != null)
        {
            win.transform.localPosition = new Vector3(0f, 0f, CommonData.GetDepth());
            win.GetComponent<CharInfoWin>().InitialData();
        }
        return win;
    }

    // What the prefab wires: each slot's id and click, and the panel's way back to this window.
    void Awake()
    {
        GameObject[] slots = { head_equip, armor_equip, socket_equip, weapon_equip, necklace_equip, ring_equip };
        equip_items = new HeroEquipItem[slots.Length];
        for (int i = 0; i < slots.Length; i++)
        {
            equip_items[i] = slots[i].GetComponent<HeroEquipItem>();
            equip_items[i].slot_id = (int)USER_EQUIP_SLOT.ES_HEAD + i;
            UIEventListener.Get(slots[i]).onClick = OpenEquipPanel;
        }

        operate_equip_panel = equip_panel.GetComponent<OperateEquipPanel>();
        operate_equip_panel.char_info_win = this;
    }

    void DismissPanel()
    {
        open_synth_equip_panel = false;
        CommonData.SubDepth(transform.localPosition.z);
        Destroy(gameObject);
    }

    public void InitialData()
    {
        for (int i = 0; i < equip_items.Length; i++)
        {
            equip_items[i].InitialData();
        }

        U3dCmn.DeleteChildObj(skill_grid.gameObject);
        for (int i = 0; i < CommonMB.SkillDesc_List.Count; i++)
        {
            GameObject item_obj = NGUITools.AddChild(skill_grid.gameObject, skill_item);
            item_obj.name = string.Format("item{0:D2}", i);
            item_obj.GetComponent<CharSkillItem>().InitialData(CommonMB.SkillDesc_List[i]);
        }
        skill_grid.Reposition();

        if (open_synth_equip_panel)
        {
            operate_equip_panel.RefreshData();
        }
        else
        {
            equip_panel.SetActive(false);
        }
    }

    private void ResetTech()
    {
        SkillManager.instance.ResetTech();
    }

    private void OpenEquipPanel(GameObject obj)
    {
        equip_panel.SetActive(true);
        operate_equip_panel.InitialData(obj.GetComponent<HeroEquipItem>());
    }
}
