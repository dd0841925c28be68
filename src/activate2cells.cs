using UnityEngine;

/// <summary>
/// Switches objects on only; nothing in this class turns them off again.
/// </summary>
public class activate2cells : MonoBehaviour {

    public GameObject cells;
    public GameObject protein4cells;

	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void activebothcells()
    {
        cells.SetActive(true);
    }

    public void activeProtein4cells()
    {
        protein4cells.SetActive(true);
    }
}
