/*
 * Shows one conquest-road stage: each level's stars, the tries left, and one clickable label per
 * playable level. Clicking a label opens the deploy window for that stage and level. InitialData
 * must run after OpenWindow, because it stores the stage the click handlers use.
 */
using UnityEngine;

public class VPStageWin : MonoBehaviour
{
	public UILabel stage_label;
	public UILabel star_label;
	public UILabel try_num_label;
	public UIGrid level_grid;

	uint now_stage;

	public static GameObject OpenWindow()
	{
		GameObject obj = U3dCmn.GetObjFromPrefab("VP/VPStageWin");
		if (obj != null)
		{
			obj.transform.localPosition = new Vector3(0, 0, CommonData.GetDepth());
		}
		return obj;
	}

	void DismissPanel()
	{
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}

	//一个大关卡: 各小关的星数与剩余挑战次数
	public void InitialData(uint stage, GAMECMD.VictorPathLevelStar[] stars)
	{
		now_stage = stage;
		stage_label.text = stage.ToString();
		string text = string.Empty;
		// open_level ends one past the highest level that has stars, or stays 1 when no level has
		// any; for example, stars on levels 1 and 2 give 3.
		uint open_level = 1;
		for (int i = 0; i < stars.Length; i++)
		{
			text += stars[i].nLevel1 + ":" + stars[i].nStar2 + "\n";
			if (stars[i].nStar2 > 0 && stars[i].nLevel1 >= open_level)
				open_level = stars[i].nLevel1 + 1;
		}
		star_label.text = text;
		try_num_label.text = VPManager.Instance.try_num.ToString();

		// the levels won so far and the next one, in a stage that the status opens
		U3dCmn.DeleteChildObj(level_grid.gameObject);
		// No labels are made when the stage is beyond VPManager's max_stage. Otherwise levels 1 to
		// open_level are made, capped at LEVEL_MAX.
		for (uint i = 1; stage <= VPManager.Instance.max_stage && i <= open_level && i <= VPManager.LEVEL_MAX; i++)
		{
			// Copied on each pass so every click lambda keeps its own level, rather than the
			// shared loop variable's final value.
			uint level = i;
			GameObject item = new GameObject("level" + level);
			item.transform.parent = level_grid.transform;
			item.AddComponent<UILabel>().text = level.ToString();
			UIEventListener.Get(item).onClick = obj => OpenDeployWin(level);
		}
		level_grid.Reposition();
	}

	void OpenDeployWin(uint level)
	{
		GameObject win = SoldierDeployWin.OpenWindow();
		// Passes the stored stage with the clicked level and the VP battle status.
		win.GetComponent<SoldierDeployWin>().InitialVPData(now_stage, level, (uint)CMNCMD.COMMAND.BATTLE_VP_STATUS);
	}

	void RefreshStarData()
	{
		VPManager.Instance.RefreshVpStageData();
	}
}
