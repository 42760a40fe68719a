/*
 * Shows one equipment slot of the character. InitialData starts from a placeholder record holding
 * only the slot type and replaces it with the equipped record from EquipManager when that slot is
 * in the map. It then picks either the item's icon or an empty-slot icon for this slot. The max
 * marker shows when the equipped item has no next level, and the prompt marker follows
 * EquipManager's upgrade-or-synthesis check, which is also made for an empty slot.
 * OperateEquipPanel reads slot_id and equip_unit from this component.
 */
using UnityEngine;

public class HeroEquipItem : MonoBehaviour
{
    /// <summary>
    /// Slot type; it is used as the key into EquipManager's equip map and matched against
    /// USER_EQUIP_SLOT values.
    /// </summary>
    public int              slot_id;
    public GAMECMD.CharEquip equip_unit;
    public UISprite         icon;
    public UISprite         prompt_icon;

    public GameObject       max_icon;

    void Awake()
    {
        // Both markers start hidden, so a row that has not been initialised shows neither of them.
        max_icon.SetActive(false);
        prompt_icon.gameObject.SetActive(false);
    }

	// Use this for initialization
	void Start ()
    {
	    
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    public void InitialData()
    {
        equip_unit = new GAMECMD.CharEquip();
        // The placeholder keeps the slot type set even when the slot is empty, so later code still
        // knows which slot it is.
        equip_unit.nEquipType2 = (uint)slot_id;

        if(EquipManager.Instance.MyEquipMap.Contains((uint)slot_id))
        {
            equip_unit = (GAMECMD.CharEquip)EquipManager.Instance.MyEquipMap[(uint)slot_id];
        }

        // A positive nExcelID3 means an item is equipped. Any other value takes the empty-slot
        // branch.
        if (equip_unit.nExcelID3 > 0)
        {
            icon.spriteName = U3dCmn.GetEquipDesc(equip_unit.nExcelID3).IconName;

            // A next-level record with ExcelID 0 marks the item as already at its top level.
            EquipInfo next_equip_info = U3dCmn.GetEquipInfo(equip_unit.nExcelID3, equip_unit.nLevel4 + 1);

            if (next_equip_info.ExcelID == 0)
            {
                max_icon.SetActive(true);
            }
            else
            {
                max_icon.SetActive(false);
            }
        }
        else
        {
            icon.spriteName = GetUnEquipIcon();
            max_icon.SetActive(false);
        }

        if (EquipManager.Instance.CheckUpgradOrSynth(equip_unit))
        {
            prompt_icon.gameObject.SetActive(true);
        }
        else
        {
            prompt_icon.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Returns the sprite shown for an empty slot. A slot id that matches none of the listed slots
    /// keeps "transparent".
    /// </summary>
    private string GetUnEquipIcon()
    {
        string icon_name = "transparent";

        if (slot_id == (long)USER_EQUIP_SLOT.ES_HEAD)
        {
            icon_name = "helmet0";
        }
        else if (slot_id == (long)USER_EQUIP_SLOT.ES_ARMOR)
        {
            icon_name = "armor0";
        }
        else if (slot_id == (long)USER_EQUIP_SLOT.ES_SOCKET)
        {
            icon_name = "boots0";
        }
        else if (slot_id == (long)USER_EQUIP_SLOT.ES_WEAPON)
        {
            icon_name = "weapon0";
        }
        else if (slot_id == (long)USER_EQUIP_SLOT.ES_NECKLACE)
        {
            icon_name = "necklace0";
        }
        else if (slot_id == (long)USER_EQUIP_SLOT.ES_RING)
        {
            icon_name = "ring0";
        }

        return icon_name;
    }
    
}
