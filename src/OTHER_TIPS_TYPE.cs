/// <summary>
/// Text ids (Resources/MB/WarnErrTip.txt) of the equipment panel. Where CMNCMD.MB_TEXT names the
/// same text the id is that one; OTT_CHANGE_EQUIP has none and sits in MB_TEXT's gap.
/// </summary>
public enum OTHER_TIPS_TYPE
{
    OTT_PUTON = 124,                // MB_TEXT.EQUIP
    OTT_SYNTH = 126,                // MB_TEXT.SYNTH_EQUIP
    OTT_HAS_MAX_LEVEL = 162,        // MB_TEXT.EQUIP_MAX_LEVEL, {0} = level
    OTT_NO_SUIT_EXPLORE = 276,      // MB_TEXT.NO_EQUIP_TITLE
    OTT_SYNTH_LEVEL_EXP = 277,      // MB_TEXT.EQUIP_EXP_TOTAL, {0} = experience
    OTT_CHANGE_EQUIP = 600,
}
