// Stand-in of NGUI's NGUITools: only AddChild.
using UnityEngine;

public static class NGUITools
{
	// A copy of prefab under parent, at local position zero and scale one.
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab) as GameObject;
		if (go != null && parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localScale = Vector3.one;
		}
		return go;
	}
}
