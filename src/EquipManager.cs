/*
 * Keeps the hero's worn and spare equipment in step with the server. Start asks for both lists,
 * and each reply rebuilds its Hashtable and then re-initialises CharInfoWin. DressEquip and
 * SynthEquip send a request and register it with LoadingManager. Their replies do not ask for the
 * lists again; they move or edit entries locally, so the two maps stay right only if each reply
 * handler runs for its own request. The item being put on is held in a field between the request
 * and its reply.
 */
using System;
using System.Collections;
using GAMECMD;
using UnityEngine;

/// <summary>
/// The hero's worn equipment (MyEquipMap, slot -> CharEquip) and the owned spare items
/// (ItemsManager.EquipMap, equipment id -> EquipUnit): put on, swap and merge.
/// </summary>
public class EquipManager : MonoBehaviour
{
    public static EquipManager Instance
    {
        get {
            // Reuses a component already in the scene, otherwise builds a GameObject that survives
            // scene loads, so every caller shares one instance.
            if (mInst == null)
            {
                mInst = FindObjectOfType(typeof(EquipManager)) as EquipManager;
                if (mInst == null)
                {
                    GameObject go = new GameObject("EquipManager");
                    DontDestroyOnLoad(go);
                    mInst = go.AddComponent<EquipManager>();
                }
            }
            return mInst;
        }
    }
    private static EquipManager mInst = null;

    /// <summary>
    /// Keys are boxed uint slot values: a Hashtable treats int 3 and uint 3 as different keys, so a
    /// lookup with an int slot finds nothing.
    /// </summary>
    public Hashtable MyEquipMap = new Hashtable();      // (uint)slot -> CharEquip

    /// <summary>
    /// Holds only the latest DressEquip argument, so DressEquipRst applies its reply to the most
    /// recent request.
    /// </summary>
    private EquipUnit dress_equip;                      // the item put on, until its reply comes

    void Start()
    {
        // Each of the two replies re-initialises the character window on its own.
        ReqCharEquip();
        ReqEquipList();
    }

    public void ReqCharEquip()
    {
        CTS_GAMECMD_GET_CHAR_EQUIPMENT_T kCmd = new CTS_GAMECMD_GET_CHAR_EQUIPMENT_T();
        kCmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
        kCmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_CHAR_EQUIPMENT;
        TcpMsger.SendLogicData<CTS_GAMECMD_GET_CHAR_EQUIPMENT_T>(kCmd);
    }

    public void ReqCharEquipRst(byte[] buff)
    {
        STC_GAMECMD_GET_CHAR_EQUIPMENT_T kCmd = DataConvert.ByteToStruct<STC_GAMECMD_GET_CHAR_EQUIPMENT_T>(buff);
        if (kCmd.nRst1 == 0)
        {
            CharEquip[] equip_arr = DataConvert.ByteToStructArray<CharEquip>(U3dCmn.GetBodyAfter<STC_GAMECMD_GET_CHAR_EQUIPMENT_T>(buff), kCmd.nNum2);
            // Clearing first makes the reply the whole list: a slot missing from it is emptied,
            // and two records for one slot keep the last.
            MyEquipMap.Clear();
            for (int i = 0; i < equip_arr.Length; i++)
            {
                MyEquipMap[equip_arr[i].nEquipType2] = equip_arr[i];
            }
            U3dCmn.SendMessage("CharInfo/CharInfoWin", "InitialData", null);
        }
    }

    public void ReqEquipList()
    {
        CTS_GAMECMD_GET_EQUIPMENT_T kCmd = new CTS_GAMECMD_GET_EQUIPMENT_T();
        kCmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
        kCmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_GET_EQUIPMENT;
        TcpMsger.SendLogicData<CTS_GAMECMD_GET_EQUIPMENT_T>(kCmd);
    }

    public void ReqEquipListRst(byte[] buff)
    {
        STC_GAMECMD_GET_EQUIPMENT_T kCmd = DataConvert.ByteToStruct<STC_GAMECMD_GET_EQUIPMENT_T>(buff);
        if (kCmd.nRst1 == 0)
        {
            EquipUnit[] equip_arr = DataConvert.ByteToStructArray<EquipUnit>(U3dCmn.GetBodyAfter<STC_GAMECMD_GET_EQUIPMENT_T>(buff), kCmd.nNum2);
            // EquipMap is a static on ItemsManager, so this reply replaces the spare list every
            // caller sees; a repeated id keeps the last record.
            ItemsManager.EquipMap.Clear();
            for (int i = 0; i < equip_arr.Length; i++)
            {
                ItemsManager.EquipMap[equip_arr[i].nEquipID1] = equip_arr[i];
            }
            U3dCmn.SendMessage("CharInfo/CharInfoWin", "InitialData", null);
        }
    }

    /// <summary>
    /// True when the slot can be bettered: an owned item of higher quality than the worn one (any
    /// item for an empty slot), or, below max level, an owned item of the slot to merge.
    /// </summary>
    public bool CheckUpgradOrSynth(CharEquip equip)
    {
        // GetTopEquip leaves top_quality at 0 when no spare item fits the slot, so 0 means there
        // is nothing to put on or merge.
        uint top_quality = 0;
        ItemsManager.instance.GetTopEquip(equip.nEquipType2, ref top_quality);

        // An nExcelID3 of 0 is treated as an empty slot, where any fitting spare item counts.
        if (equip.nExcelID3 == 0)
        {
            return top_quality > 0;
        }

        // Example: worn quality 2 with a best spare of quality 3 returns true here; with a best
        // spare of quality 2, the merge check below decides.
        if (top_quality > U3dCmn.GetEquipInfo(equip.nExcelID3, equip.nLevel4).Quality)
        {
            return true;
        }
        // A next-level row whose ExcelID is 0 marks max level. For example, a level 5 item with no
        // level 6 row returns false even with spares present.
        return top_quality > 0 && U3dCmn.GetEquipInfo(equip.nExcelID3, equip.nLevel4 + 1).ExcelID != 0;
    }

    // 穿装备 / 替换装备
    public void DressEquip(EquipUnit equip)
    {
        // Only the result code of the reply is read, so the item is kept here for DressEquipRst to
        // move.
        dress_equip = equip;

        CTS_GAMECMD_EQUIP_EQUIPMENT_T kCmd = new CTS_GAMECMD_EQUIP_EQUIPMENT_T();
        kCmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
        kCmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_EQUIP_EQUIPMENT;
        kCmd.nEquipID3 = equip.nEquipID1;
        TcpMsger.SendLogicData<CTS_GAMECMD_EQUIP_EQUIPMENT_T>(kCmd);
        // Registers the command with LoadingManager while its reply is pending.
        LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_EQUIP_EQUIPMENT);
    }

    /// <summary>
    /// On success the item moves from the spare items to its slot, and the item worn there before
    /// goes back to the spare items.
    /// </summary>
    public void DressEquipRst(byte[] buff)
    {
        STC_GAMECMD_EQUIP_EQUIPMENT_T kCmd = DataConvert.ByteToStruct<STC_GAMECMD_EQUIP_EQUIPMENT_T>(buff);
        if (kCmd.nRst1 == (int)STC_GAMECMD_EQUIP_EQUIPMENT_T.enum_rst.RST_OK)
        {
            // The slot comes from the item's table row for its excel id and level, not from the
            // reply.
            uint slot = U3dCmn.GetEquipInfo(dress_equip.nExcelID2, dress_equip.nLevel3).Slot;
            // The item worn before is rebuilt as an EquipUnit with the same id, excel id, level
            // and experience, and is put back among the spares.
            if (MyEquipMap.Contains(slot))
            {
                CharEquip old_equip = (CharEquip)MyEquipMap[slot];
                EquipUnit old_unit = new EquipUnit();
                old_unit.nEquipID1 = old_equip.nEquipID1;
                old_unit.nExcelID2 = old_equip.nExcelID3;
                old_unit.nLevel3 = old_equip.nLevel4;
                old_unit.nExp4 = old_equip.nExp5;
                ItemsManager.EquipMap[old_unit.nEquipID1] = old_unit;
            }

            CharEquip new_equip = new CharEquip();
            new_equip.nEquipID1 = dress_equip.nEquipID1;
            new_equip.nEquipType2 = slot;
            new_equip.nExcelID3 = dress_equip.nExcelID2;
            new_equip.nLevel4 = dress_equip.nLevel3;
            new_equip.nExp5 = dress_equip.nExp4;
            MyEquipMap[slot] = new_equip;
            // Removed only after its values were copied into the slot entry.
            ItemsManager.EquipMap.Remove(dress_equip.nEquipID1);

            U3dCmn.SendMessage("CharInfo/CharInfoWin", "InitialData", null);
        }
        else
        {
            // On failure neither map changes.
            U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.UNKNOWN_ERR));
        }
    }

    // 装备合成
    public void SynthEquip(CharEquip equip, ulong[] synth_equip_ids)
    {
        // An empty selection only warns and sends nothing, so no loading entry is left waiting.
        if (synth_equip_ids.Length == 0)
        {
            U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.SYNTH_EQUIP_MUST_SELECT));
            return;
        }

        CTS_GAMECMD_FUSE_EQUIPMENT_T kCmd = new CTS_GAMECMD_FUSE_EQUIPMENT_T();
        kCmd.nCmd1 = (byte)HEAD_MSG.TTY_CLIENT_LPGAMEPLAY_GAME_CMD;
        kCmd.nGameCmd2 = (uint)GAME_MSG.GAMECMD_FUSE_EQUIPMENT;
        kCmd.nEquipID3 = equip.nEquipID1;
        kCmd.nNum4 = synth_equip_ids.Length;
        kCmd.EquipArray5 = synth_equip_ids;
        TcpMsger.SendLogicData<CTS_GAMECMD_FUSE_EQUIPMENT_T>(kCmd);
        LoadingManager.instance.AddLoadingCmd((int)GAME_MSG.GAMECMD_FUSE_EQUIPMENT);
    }

    /// <summary>
    /// On success the worn item takes its new level and experience and the merged items are gone.
    /// </summary>
    public void SynthEquipRst(byte[] buff)
    {
        STC_GAMECMD_FUSE_EQUIPMENT_T kCmd = DataConvert.ByteToStruct<STC_GAMECMD_FUSE_EQUIPMENT_T>(buff);
        if (kCmd.nRst1 == (int)STC_GAMECMD_FUSE_EQUIPMENT_T.enum_rst.RST_OK)
        {
            // Iterates a copy of the keys, because writing a value into the Hashtable during a
            // direct key enumeration makes the enumerator throw.
            foreach (object slot in new ArrayList(MyEquipMap.Keys))
            {
                CharEquip equip = (CharEquip)MyEquipMap[slot];
                if (equip.nEquipID1 == kCmd.nEquipID2)
                {
                    equip.nLevel4 = kCmd.nLevel3;
                    equip.nExp5 = kCmd.nExp4;
                    MyEquipMap[slot] = equip;
                }
            }
            // Removes the nNum5 merged ids the reply lists; Hashtable.Remove skips an id that is
            // already absent without error.
            for (int i = 0; i < kCmd.nNum5; i++)
            {
                ItemsManager.EquipMap.Remove(kCmd.EquipArray6[i]);
            }

            U3dCmn.SendMessage("CharInfo/CharInfoWin", "InitialData", null);
        }
        else
        {
            U3dCmn.ShowWarnWindow(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.UNKNOWN_ERR));
        }
    }
}
