using System.Collections;
using GAMECMD;
using UnityEngine;

// 王国状态: the timed statuses of the kingdom (buffs, build half-time, protection), by excel id
public class KingdomStatusManager : MonoBehaviour
{
	public static KingdomStatusManager Instance 
	{ 
		get {
            if (mInst == null)
			{
				// Reuses an instance already in the scene, otherwise creates one that survives
				// scene loads.
				mInst = FindObjectOfType(typeof(KingdomStatusManager)) as KingdomStatusManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("KingdomStatusManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<KingdomStatusManager>();
				}
			}
			return mInst;
        }
    }
    private static KingdomStatusManager mInst = null;

	#region city issue
	// excel id -> StatusUnit; nLeftTime3 is kept as an absolute end time
	public Hashtable StatusMap = new Hashtable();

	// An inactive status comes back blank (nEventID1 == 0)
	public StatusUnit GetStatus(uint excel_id)
	{
		if (StatusMap.Contains(excel_id))
		{
			return (StatusUnit)StatusMap[excel_id];
		}
		return new StatusUnit();
	}
	#endregion
}
