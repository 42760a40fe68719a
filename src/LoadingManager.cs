using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the commands still waiting for their reply and the loading sign that shows meanwhile.
/// The reply dispatcher clears a command when its reply comes.
/// </summary>
public class LoadingManager : MonoBehaviour
{
	public static LoadingManager instance 
	{ 
		get {
			if (mInst == null)
			{
				mInst = FindObjectOfType(typeof(LoadingManager)) as LoadingManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("LoadingManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<LoadingManager>();
				}
			}
			return mInst;
		}
	}
	private static LoadingManager mInst = null;

	HashSet<int> loading_cmds = new HashSet<int>();
	GameObject loading_obj = null;

	public void AddLoadingCmd(int cmd)
	{
		loading_cmds.Add(cmd);
		ShowLoading();
	}

	public void ClearLoadingCmd(int cmd)
	{
		if (loading_cmds.Remove(cmd) && loading_cmds.Count == 0)
			HideLoading();
	}

	public bool IsLoading(int cmd)
	{
		return loading_cmds.Contains(cmd);
	}

	public void ShowLoading()
	{
		if (loading_obj == null)
			loading_obj = U3dCmn.GetObjFromPrefab("LoadingWin");
		loading_obj.SetActive(true);
	}

	public void HideLoading()
	{
		if (loading_obj != null)
			loading_obj.SetActive(false);
	}
}
