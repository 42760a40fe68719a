/*
 * One shared confirm window, built from its prefab on first access. ShowPopWin stores the callback
 * and shows the window; either button hides it, and OK then runs the stored callback.
 */
using UnityEngine;

/// <summary>
/// Asks the player to confirm: OK calls the callback that ShowPopWin was given, Cancel only
/// closes.
/// </summary>
public class PopConfirmWin : MonoBehaviour
{
	public delegate void ConfirmDelegate(GameObject obj);

	public UILabel text_label;
	public GameObject ok_btn;
	public GameObject cancel_btn;
	ConfirmDelegate on_confirm;

	public static PopConfirmWin instance
	{
		get {
			if (mInst == null)
				mInst = U3dCmn.GetObjFromPrefab("PopConfirmWin").GetComponent<PopConfirmWin>();
			return mInst;
		}
	}
	private static PopConfirmWin mInst = null;

	void Awake()
	{
		UIEventListener.Get(ok_btn).onClick = OnConfirm;
		UIEventListener.Get(cancel_btn).onClick = OnCancel;
	}

	public void ShowPopWin(string msg, ConfirmDelegate on_confirm)
	{
		// Each call replaces the previous callback, so only the latest caller's confirm runs.
		this.on_confirm = on_confirm;
		text_label.text = msg;
		gameObject.SetActive(true);
	}

	void OnConfirm(GameObject obj)
	{
		// Hidden before the callback, so a callback that calls ShowPopWin again leaves the window
		// showing.
		gameObject.SetActive(false);
		if (on_confirm != null)
			on_confirm(obj);
	}

	void OnCancel(GameObject obj)
	{
		gameObject.SetActive(false);
	}
}
