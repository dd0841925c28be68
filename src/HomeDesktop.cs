using UnityEngine;

public class HomeDesktop : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The H key or the right mouse button loads scene index 0.
		if(Input.GetKeyDown("h") || Input.GetMouseButtonDown(1)){
			Application.LoadLevel(0);
		}
	}
}
