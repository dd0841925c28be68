using UnityEngine;

public class reachCRF1 : MonoBehaviour
{
	public Canvas UroCan;
	public Animator animUro;
	public GameObject CRF1;

    // Use this for initialization
	void Start ()
	{ }

    // Update is called once per frame
	void Update ()
	{		
	}

	public void deactivateUroCanvas ()
	{
		UroCan.enabled = false;
	}

	public void movetoCRF1 ()
	{
		// The string must match a bool parameter name in the Animator controller.
		animUro.SetBool("movetoCRF1", true);
	}

	public void activateCRF1 ()
	{
		CRF1.SetActive (true);
	}
}
