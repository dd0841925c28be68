using UnityEngine;

public class activationCRF1 : MonoBehaviour {

    public GameObject can2Dcrf1;

    public Animator animUro;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void activate2D()
    {
        can2Dcrf1.SetActive(true);
    }

    public void deactivate2D()
    {
        can2Dcrf1.SetActive(false);
    }

    /// <summary>
    /// "dock" is only set to true; nothing here sets it back.
    /// </summary>
    public void urocortinDock()
    {
        animUro.SetBool("dock", true);
    }
}
