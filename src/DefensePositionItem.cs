/*
 * Draws one cell of the defense grid from DefenseManager's pending selection. The cell click
 * either opens soldier selection or clears the cell. InitialData must run first, because it stores
 * the cell key that both click handlers use.
 */
using UnityEngine;
using GAMESERLIALIZABLE;

public class DefensePositionItem : MonoBehaviour
{

    public CityDefensePanel deploy_panel;
    public UISprite soldier_icon;
	public UISprite clear_icon;
    public UILabel soldier_name;
    public UILabel soldier_num;
    public GameObject icon_btn;

    private int now_pos;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    public void InitialData(int position)
    {
        now_pos = position;
        // The cell key matches DefenseManager's row*3+column scheme.
        if (DefenseManager.Instance.select_soldier_map.Contains(position))
        {
			GAMECMD.ArmyUnit unit = (GAMECMD.ArmyUnit)DefenseManager.Instance.select_soldier_map[position];
            soldier_icon.gameObject.SetActive(true);
            soldier_icon.spriteName = U3dCmn.GetIconFromSoldierID((int)unit.nExcelID1, (int)unit.nLevel2);
            soldier_name.text = U3dCmn.GetSoldierInfoFromMb((int)unit.nExcelID1, (int)unit.nLevel2).Name;
            soldier_num.text = unit.nNum3.ToString();
			clear_icon.gameObject.SetActive(true);
            // An occupied cell's button removes its soldier, and an empty cell's button opens
            // selection. This handler is swapped again in UnSelectSoldier.
            UIEventListener.Get(icon_btn).onClick = UnSelectSoldier;
        }
        else
        {
            soldier_icon.gameObject.SetActive(false);
			clear_icon.gameObject.SetActive(false);
            soldier_name.text = string.Empty;
            soldier_num.text = string.Empty;
            UIEventListener.Get(icon_btn).onClick = SelectSoldier;

        }
    }

    /// <summary>
    /// 选择兵种
    /// </summary>
    /// <param name="obj"></param>
    public void SelectSoldier(GameObject obj)
    {
        // Soldier choice is handed to the panel, which receives this cell's key.
        deploy_panel.OpenSelectSoldierWin(now_pos);
    }
    /// <summary>
    /// 撤下兵种
    /// </summary>
    /// <param name="obj"></param>
    public void UnSelectSoldier(GameObject obj)
    {
        soldier_icon.gameObject.SetActive(false);
		clear_icon.gameObject.SetActive(false);
        soldier_name.text = string.Empty;
        soldier_num.text = string.Empty;
        // Reset to the same empty-cell state as InitialData, so a second click opens selection
        // instead of clearing again.
        UIEventListener.Get(icon_btn).onClick = SelectSoldier;
		GAMECMD.ArmyUnit unit = (GAMECMD.ArmyUnit)DefenseManager.Instance.select_soldier_map[now_pos];
        // Only the pending selection changes here. The saved layout changes after DefenseManager's
        // save succeeds.
        DefenseManager.Instance.select_soldier_map.Remove(now_pos);
        deploy_panel.UnSelectSoldier(now_pos);


    }
}
