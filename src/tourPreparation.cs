/*
 * Public steps for a guided tour. They parent the camera to the tour object, set Animator bools,
 * hide the other level buttons and the text toggle, disable a canvas and activate an object.
 */
using UnityEngine;

public class tourPreparation : MonoBehaviour {
	public GameObject cam, tourObj;
	public Canvas can;
	public Animator anim, animTour;
	public GameObject urocortin;
	public GameObject otherLevelButton1;
	public GameObject otherLevelButton2;
	public GameObject otherLevelButton3;
	public GameObject otherLevelButton4;
	public GameObject textonoff;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void takeCamera(){
		// Parenting keeps the camera's current world pose and makes it move with tourObj from then
		// on.
		cam.transform.parent = tourObj.transform;
	}
	
	public void ligandCar(){
		anim.SetBool("car",true);
	}
	
	/// <summary>
	/// Hides the other level buttons and the text toggle while the tour animation runs.
	/// </summary>
	public void startTour(){
		animTour.SetBool("startCPtour",true);
		otherLevelButton1.SetActive(false);
		otherLevelButton2.SetActive(false);
		otherLevelButton3.SetActive(false);
		otherLevelButton4.SetActive(false);
		textonoff.SetActive(false);
	}
	
	public void deactivateCanvas(){
		can.enabled = false;
	}
	
	public void activateUro(){
		urocortin.SetActive(true);
	}
}
