using UnityEngine;

/// <summary>
/// Has no fields or behaviour, so attaching it changes nothing in the scene.
/// </summary>
public class A2Adescription : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
