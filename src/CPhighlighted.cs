using UnityEngine;

public class CPhighlighted : MonoBehaviour { //used when user is pointed at the button - help animation work

	public Animator anim;	//reference to animator - animate button

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The controller needs a bool parameter named highlighted for these calls to work.
	/// </summary>
	public void highlightedLevel(){

		anim.SetBool ("highlighted", true);

	}

	public void NOhighlightedLevel(){

		anim.SetBool ("highlighted", false);

	}
}
