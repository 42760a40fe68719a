/*
 * Opens the events window from its prefab at a depth taken from CommonData, and on dismissal
 * returns that depth before destroying it.
 */
using UnityEngine;

// 活动: the events list
public class EventWin : MonoBehaviour
{
	public static GameObject OpenWindow()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("Event/EventWin");
		if (go != null)
		{
			go.transform.localPosition = new Vector3(0f, 0f, CommonData.GetDepth());
		}
		return go;
	}

	void DismissPanel()
	{
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}
}
