using UnityEngine;

// 寻宝 (buried treasure)
public class BTManager : MonoBehaviour
{
	public static BTManager instance 
	{ 
		get {
            if (mInst == null)
			{
				// Reuses an instance already in the scene, otherwise creates one that survives
				// scene loads.
				mInst = FindObjectOfType(typeof(BTManager)) as BTManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("BTManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<BTManager>();
				}
			}
			return mInst;
        }
    }
    private static BTManager mInst = null;

	#region city issue
	public void OpenBTStageWin()
	{
		GameObject go = U3dCmn.GetObjFromPrefab("BuriedTreasure/BTStageWin");
		if (go != null)
		{
			go.transform.localPosition = new Vector3(0f, 0f, CommonData.GetDepth());
		}
	}
	#endregion
}
