using UnityEngine;

public class deactivateHome : MonoBehaviour {
	public GameObject home;
	public GameObject head;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void HomeOff(){
		home.SetActive(false);
	}
	
	public void HomeOn(){
		home.SetActive(true);
	}
}
