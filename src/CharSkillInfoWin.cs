/*
 * Shows one skill's name with its current level and its description, filled from the skill's table
 * row at that level.
 */
using UnityEngine;

/// <summary>
/// The detail window of one skill, opened from its row in the skill list.
/// </summary>
public class CharSkillInfoWin : MonoBehaviour
{
	public UILabel		name_label;
	public UILabel		desc_label;

	public static GameObject OpenWindow()
	{
		GameObject obj = U3dCmn.GetObjFromPrefab("CharInfo/CharSkillInfoWin");
		if (obj != null)
		{
			obj.transform.localPosition = new Vector3(0,0,CommonData.GetDepth());
		}
		return obj;
	}

	void DismissPanel()
	{
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}

	public void InitialData(SkillDesc skill_desc)
	{
		GAMECMD.SkillUnit info = SkillManager.instance.GetSkillInfo(skill_desc.SkillID);
		SkillInfo now_skill_info = U3dCmn.GetSkillInfoFromMb(skill_desc.SkillID, info.nLevel2);
		name_label.text = skill_desc.Name + " Lv." + info.nLevel2;
		// Desc is a format string whose first slot takes the effect as a percentage: an Effect of
		// 0.15 gives 15.
		desc_label.text = string.Format(skill_desc.Desc, System.Convert.ToInt32(now_skill_info.Effect * 100f));
	}
}
