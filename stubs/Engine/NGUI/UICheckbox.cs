// Stand-in of NGUI's UICheckbox: a tick; ticking one unticks the others of its radioButtonRoot group, and each
// change calls onStateChange and sends functionName(state) to eventReceiver.
using System.Collections.Generic;
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
	public delegate void OnStateChange(bool state);

	public Transform radioButtonRoot;
	public GameObject eventReceiver;
	public string functionName = "OnActivate";
	public OnStateChange onStateChange;
	bool mChecked;

	public bool isChecked
	{
		get { return mChecked; }
		set { Set(value); }
	}

	void Set(bool state)
	{
		if (mChecked == state)
		{
			return;
		}
		if (state && radioButtonRoot != null)
		{
			List<UICheckbox> group = new List<UICheckbox>();
			radioButtonRoot.gameObject.CollectInChildren(group);
			foreach (UICheckbox other in group)
			{
				if (other != this && other.radioButtonRoot == radioButtonRoot)
				{
					other.Set(false);
				}
			}
		}
		mChecked = state;
		if (onStateChange != null)
		{
			onStateChange(state);
		}
		if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
		{
			eventReceiver.SendMessage(functionName, state, true, false);
		}
	}
}
