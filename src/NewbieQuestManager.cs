using UnityEngine;

/// <summary>
/// The newbie quest guide. The quest issue fills in the guide; the skill files only call these
/// three members.
/// </summary>
public class NewbieQuestManager : MonoBehaviour
{
	public static NewbieQuestManager Instance 
	{ 
		get {
            if (mInst == null)
			{
				// Reuses an instance already in the scene, otherwise creates one that survives
				// scene loads.
				mInst = FindObjectOfType(typeof(NewbieQuestManager)) as NewbieQuestManager;
				if (mInst == null)
				{
					GameObject go = new GameObject("NewbieQuestManager");
					DontDestroyOnLoad(go);
					mInst = go.AddComponent<NewbieQuestManager>();
				}
			}
			return mInst;
        }
    }
    private static NewbieQuestManager mInst = null;

	#region skills (issue 3)
	// 检查当前新手任务是否完成 (the quest issue fills this in)
	public void WhetherCompleteNowQuest()
	{
	}

	// 引导关闭窗口 (the quest issue fills this in)
	public void GuildeCloseWindow()
	{
	}

	// 隐藏界面提示箭头 (the quest issue fills this in)
	public void HideUIPromptArrow()
	{
	}
	#endregion
}
