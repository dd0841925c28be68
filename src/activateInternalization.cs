using UnityEngine;

public class activateInternalization : MonoBehaviour {

    public Animator anim;
    public GameObject part;

	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void internalize()
    {
        // The bool is only ever set to true here; nothing in this class resets it.
        anim.SetBool("internalize",true);
    }

    public void ActivationPart()
    {
        part.SetActive(true);
    }
}
