using UnityEngine;


/// <summary>
/// Only holds a TaskManager reference; OnEnable has no body.
/// </summary>
public class TaskBtn : MonoBehaviour
{
    public TaskManager taskmanager;
    // Use this for initialization
    void OnEnable()
    {
    
    }
}
