using UnityEngine;

/// <summary>
/// All three cameras must be assigned; anything farther than CamDist from them is not drawn. Both
/// methods set the same value.
/// </summary>
public class changeClippingPlanes : MonoBehaviour {
	//default cameras
	public Camera c1;
	public Camera c2;
	public Camera c3;
	public float CamDist = 80f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//setting far clipping planes - see usage for purpose (pre-docking sequence) mostly
	public void farClipCameraNew(){
		c1.farClipPlane = CamDist;
		c2.farClipPlane = CamDist;
		c3.farClipPlane = CamDist;
	}
	//used in post-docking sequence
	public void farClipCamera(){
		c1.farClipPlane = CamDist;
		c2.farClipPlane = CamDist;
		c3.farClipPlane = CamDist;
	}
}
