using UnityEngine;

public class deactivateSugar : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void deactivateme()
    {
        // Turning off its own object also stops this component's updates.
        this.gameObject.SetActive(false);
    }
}
