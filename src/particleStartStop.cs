using UnityEngine;

/// <summary>
/// Toggles the whole part object rather than a single component.
/// </summary>
public class particleStartStop : MonoBehaviour {

    public GameObject part;

	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void startParticle()
    {
        part.SetActive(true);
    }

    public void stopParticle()
    {
        part.SetActive(false);
    }
}
