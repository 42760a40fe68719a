using UnityEngine;

/// <summary>
/// The window that spends an item (or diamonds in its place) on one thing: the "com" skill 100, or the
/// Victor Path's attempts.
/// </summary>
public class UseItemWin : MonoBehaviour
{
	public UILabel		title_label;
	public UILabel		num_label;			// 拥有/需要 物品数量
	public GameObject	use_btn;			// 使用物品
	public GameObject	buy_use_btn;		// 用钻石代替

	public static GameObject OpenWindow()
	{
		GameObject obj = U3dCmn.GetObjFromPrefab("Items/UseItemWin");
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

	#region com skill
	// 爵位附加: the item the next level of skill 100 needs
	public void InitialComData()
	{
		uint com_skill_excel_id = (uint)CMNCMD.SKILL_TYPE.COM;
		uint level = SkillManager.instance.GetSkillInfo(com_skill_excel_id).nLevel2;
		SkillInfo next = U3dCmn.GetSkillInfoFromMb(com_skill_excel_id, level + 1);
		title_label.text = U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.ADD_COM_TITLE);
		num_label.text = ItemsManager.instance.GetItem(next.ItemID).nNum2 + "/" + next.ItemNum;
		UIEventListener.Get(use_btn).onClick = delegate { SkillManager.instance.AddComWithItem(0); };
		UIEventListener.Get(buy_use_btn).onClick = delegate { SkillManager.instance.AddComWithItem(1); };
	}
	#endregion

	#region Victor Path
	// 征服之路: 重置挑战次数, 用道具(8006)或钻石
	public void InitialVPData()
	{
		title_label.text = U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.SURE_RESET_VP);
		num_label.text = ItemsManager.instance.GetItem((uint)CMNCMD.ItemExcelID.VP_RESET).nNum2 + "/1";
		UIEventListener.Get(use_btn).onClick = delegate { VPManager.Instance.ResetTryNum(0); };
		UIEventListener.Get(buy_use_btn).onClick = delegate { VPManager.Instance.ResetTryNum(1); };
	}
	#endregion
}
