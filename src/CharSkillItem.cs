/*
 * Fills one skill row from the skill's current level and enables its add button only when the
 * skill can go up a level. AddTechPoint sends an upgrade request for the stored skill and
 * OpenInfoWin opens a detail window for it. Both read now_skill_desc, so InitialData has to run
 * before either.
 */
using UnityEngine;

public class CharSkillItem : MonoBehaviour
{
    public UISprite		tech_icon;
    public UILabel		tech_name;
    public UILabel		effect_label;
    public UILabel		tech_level_label;
    public UISprite		add_btn;

    /// <summary>
    /// Skill shown by this row, kept so the upgrade and info actions know which skill to act on.
    /// </summary>
    private SkillDesc	now_skill_desc;

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    public void InitialData(SkillDesc skill_desc)
    {
        now_skill_desc = skill_desc;
        
        GAMECMD.SkillUnit info = SkillManager.instance.GetSkillInfo(skill_desc.SkillID);

        // The current level and the level above it are both looked up, so the row can show the
        // current effect and test whether an upgrade is possible.
        SkillInfo now_skill_info = U3dCmn.GetSkillInfoFromMb(skill_desc.SkillID, info.nLevel2);
        SkillInfo next_skill_info = U3dCmn.GetSkillInfoFromMb(skill_desc.SkillID, info.nLevel2+1);

        tech_icon.spriteName = skill_desc.IconName;
        tech_name.text = skill_desc.Name;

        // Effect is stored as a fraction and shown as a whole percent: 0.15 becomes 15 and fills
        // the {0} slot of the description.
        effect_label.text = string.Format(skill_desc.Desc, System.Convert.ToInt32(now_skill_info.Effect * 100f));
        tech_level_label.text = "Lv." + info.nLevel2;

        // An ExcelID of 0 on the next-level record means there is no next level. The item count
        // lookup runs only when a next level exists and the player level is high enough.
        if (next_skill_info.ExcelID == 0 || next_skill_info.CharLevel > CommonData.player_online_info.Level || next_skill_info.ItemNum > ItemsManager.instance.GetItem(next_skill_info.ItemID).nNum2)
        {
            add_btn.spriteName = "add_black";
            add_btn.collider.enabled = false;
        }
        else
        {
            add_btn.spriteName = "add";
            add_btn.collider.enabled = true;
        }
    }

    private void AddTechPoint()
    {
        SkillManager.instance.UpgradeSkill(now_skill_desc.SkillID, 0);
        NewbieQuestManager.Instance.HideUIPromptArrow();
    }

    private void OpenInfoWin()
    {
        GameObject win_obj = CharSkillInfoWin.OpenWindow();

        if (win_obj != null)
        {
            win_obj.GetComponent<CharSkillInfoWin>().InitialData(now_skill_desc);
        }
    }
}
