/*
 * Holds a single flag saying whether the empire event has started. The flag sits on one instance
 * that is found in the scene or created on first use, and that instance survives scene loads.
 */
using UnityEngine;

/// <summary>
/// 国家赛事: whether the empire event has started.
/// </summary>
public class RiseofEmpireManager : MonoBehaviour
{
	public static RiseofEmpireManager Instance 
	{ 
		get {
			if (mInst == null)
			{
				mInst = FindObjectOfType(typeof(RiseofEmpireManager)) as RiseofEmpireManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("RiseofEmpireManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<RiseofEmpireManager>();
				}
			}
			return mInst;
		}
	}
	private static RiseofEmpireManager mInst = null;

	/// <summary>
	/// Starts false. Nothing in this class sets it.
	/// </summary>
	public bool start_event = false;
}
