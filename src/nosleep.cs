using UnityEngine;


public class nosleep : MonoBehaviour
{
    // Use this for initialization
	void Start ()
	{
		// The setting applies to the whole app, not only to this object.
		Screen.sleepTimeout = SleepTimeout.NeverSleep; 
	}
	
    // Update is called once per frame
	void Update ()
	{	}
}
