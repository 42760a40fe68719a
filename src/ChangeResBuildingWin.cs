using UnityEngine;

// 资源地转换: offers a plot's other resources for diamonds; BuildingManager closes it on the reply
public class ChangeResBuildingWin : MonoBehaviour
{
	public GameObject food_btn;
	public GameObject wood_btn;
	public GameObject ore_btn;
	uint auto_id;
	uint to_res_type;

	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("Building/ChangeResBuildingWin");
		if (go != null)
		{
			go.transform.localPosition = new Vector3(0f, 0f, CommonData.GetDepth());
		}
		return go;
	}

	void Awake()
	{
		UIEventListener.Get(food_btn).onClick = delegate { ChangeTo(100); };
		UIEventListener.Get(wood_btn).onClick = delegate { ChangeTo(101); };
		UIEventListener.Get(ore_btn).onClick = delegate { ChangeTo(102); };
	}

	public void InitialData(BuildingManager.BuildingStateInfo unit)
	{
		auto_id = unit.AutoID;
		food_btn.SetActive(unit.ExcelID != 100);
		wood_btn.SetActive(unit.ExcelID != 101);
		ore_btn.SetActive(unit.ExcelID != 102);
	}

	void ChangeTo(uint res_type)
	{
		to_res_type = res_type;
		PopConfirmWin.instance.ShowPopWin(U3dCmn.GetWarnErrTipFromMB((int)CMNCMD.MB_TEXT.SURE_CHANGE_RES_TYPE), SureChange);
	}

	void SureChange(GameObject obj)
	{
		BuildingManager.instance.ChangeResBuildingType(auto_id, to_res_type);
	}

	void DismissPanel()
	{
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}
}
