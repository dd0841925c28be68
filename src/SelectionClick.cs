/*
 * Calling animationclick runs the onClick listeners of the Button on this same GameObject, as a
 * click would.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SelectionClick : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
    }

    public void animationclick()
    {
		gameObject.GetComponent<Button>().onClick.Invoke();
    }
}
