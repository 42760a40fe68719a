using UnityEngine;

// 公告: a title and a text, filled by the caller before RevealPanel
public class BulletinWin : MonoBehaviour
{
	public UILabel title_label;
	public UILabel text_label;

	void RevealPanel()
	{
		transform.localPosition = new Vector3(0f, 0f, CommonData.GetDepth());
	}

	void DismissPanel()
	{
		CommonData.SubDepth(transform.localPosition.z);
		Destroy(gameObject);
	}
}
