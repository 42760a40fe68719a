using UnityEngine;

public class MessageBtn : MonoBehaviour 
{
	/// <summary>
	/// Start and OnEnable are empty, so this reference is the only state here.
	/// </summary>
	public MessageManager messagemanager;
	// Use this for initialization
	void Start () 
	{
	
	}
	void OnEnable()
	{
	}
}
