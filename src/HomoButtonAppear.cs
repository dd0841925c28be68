/*
 * Fades four UI button images together based on this object's x rotation. They are hidden outside
 * 200–340 degrees, fully shown from 200 up to 325, and faded between 325 and 340.
 */
using UnityEngine;
using UnityEngine.UI;

public class HomoButtonAppear : MonoBehaviour {
	public Image HomeButton;
	public Image PauseButton;
	public Image PlayButton;
	public Image FastButton;
	float alpha = 0;
	Color c;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if((transform.eulerAngles.x >340f) || (transform.eulerAngles.x < 200f)){
			Color c = new Color (1.0f, 1.0f, 1.0f,0);
			HomeButton.color = c;
			PauseButton.color = c;
			PlayButton.color = c;
			FastButton.color = c;
		}
		else if((transform.eulerAngles.x < 325f)){
			Color c = new Color (1.0f, 1.0f, 1.0f,1);
			HomeButton.color = c;
			PauseButton.color = c;
			PlayButton.color = c;
			FastButton.color = c;
		}
		else{
			// An x of 332.5 gives alpha 0.5; 325 gives 1 and 340 gives 0.
			alpha = (340f - (transform.eulerAngles.x))/15.0f;
			Color c = new Color (1.0f, 1.0f, 1.0f,alpha);
			HomeButton.color = c;
			PauseButton.color = c;
			PlayButton.color = c;
			FastButton.color = c;
		}
	}
}
