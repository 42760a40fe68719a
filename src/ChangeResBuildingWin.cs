/*
 * Lets the player turn a resource plot into another kind. InitialData stores the plot's id and
 * hides the button for its current kind. A button then asks for confirmation, and only the
 * confirmation sends the change through BuildingManager. The chosen kind waits in to_res_type
 * between those two steps.
 */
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
		// The handlers are bound once in Awake, which runs when the prefab is created and so
		// before InitialData.
		UIEventListener.Get(food_btn).onClick = delegate { ChangeTo((uint)CMNCMD.BuildingSort.FARM); };
		UIEventListener.Get(wood_btn).onClick = delegate { ChangeTo((uint)CMNCMD.BuildingSort.SAWMILL); };
		UIEventListener.Get(ore_btn).onClick = delegate { ChangeTo((uint)CMNCMD.BuildingSort.SMELTER); };
	}

	public void InitialData(BuildingManager.BuildingStateInfo unit)
	{
		auto_id = unit.AutoID;
		food_btn.SetActive(unit.ExcelID != (uint)CMNCMD.BuildingSort.FARM);
		wood_btn.SetActive(unit.ExcelID != (uint)CMNCMD.BuildingSort.SAWMILL);
		ore_btn.SetActive(unit.ExcelID != (uint)CMNCMD.BuildingSort.SMELTER);
	}

	void ChangeTo(uint res_type)
	{
		// Stored because the confirm callback receives only a GameObject; a second click before
		// confirming replaces the earlier choice.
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
