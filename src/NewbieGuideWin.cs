using UnityEngine;

/// <summary>
/// The newbie guide's dialog window (prefab "NewbieGuideWin"), opened by TaskManager while the
/// guide is unfinished.
/// </summary>
public class NewbieGuideWin : MonoBehaviour
{
	public UILabel dialog_label;
	int now_step = 0;

	// 第一步对白
	public void NextStep1(GameObject obj)
	{
		now_step = 1;
		dialog_label.text = U3dCmn.GetWarnErrTipFromMB(1102);
	}

	#region battle
	// 新手战斗结束 (BattleManager.NewBieBattleResult): 引导进入下一步
	void OnBattleEnd()
	{
		now_step = 2;
	}
	#endregion
}
