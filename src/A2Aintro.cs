using UnityEngine;
using UnityEngine.UI; 

/// <summary>
/// Two-part typewriter, plus a switch for one object and a wait bool on an Animator.
/// </summary>
public class A2Aintro : MonoBehaviour {
	
	public Text info;	//public & private variables 
	public string textShownOnScreen;	//public & private variables 
	private float timeElapsed = 0f;	//public & private variables 
	private bool startnow;	//public & private variables 
	private bool startnow2;	//public & private variables 

	public GameObject textGameObject;	//public & private variables 
	public Animator A2Aani;	//public & private variables 

	public string fullText = "The text you want shown on screen with typewriter effect.";	//texts to show and the letter per second speed
	public string fullText2 = "The text you want shown on screen with typewriter effect.";//texts to show and the letter per second speed
	
	public float letterPerSecond = 6.5f;	//number of letters per second
	
	
	// Use this for initialization
	void Start () {
		
		info.text = textShownOnScreen;	//display empty text
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (startnow) {  // if start
			
			timeElapsed += Time.deltaTime;	//time on screen
			
			int numberOfLetterNow;	//the letter
			
			// At 6.5 letters per second, 0.5 seconds shows 3 letters, and a 20-letter text is
			// complete after about 3.1 seconds.
			numberOfLetterNow = (int) (timeElapsed * letterPerSecond);	//the calculation for letter count
			
			if (numberOfLetterNow <= fullText.Length) {  //display letters
				
				textShownOnScreen = fullText.Substring (0, numberOfLetterNow);	//adding letters with time
				
			} else {
				
				textShownOnScreen = fullText;	//for full text
				
			}
			
			info.text = textShownOnScreen;	// actually add the text onto the UI
			
		} else if (startnow2) {  // if start
			
			timeElapsed += Time.deltaTime;	//time on screen
			
			int numberOfLetterNow;	//the letter
			
			numberOfLetterNow = (int) (timeElapsed * letterPerSecond);	//calculation for letter count
			
			if (numberOfLetterNow <= fullText2.Length) {  //display
				
				textShownOnScreen = fullText2.Substring (0, numberOfLetterNow);	//adding letters
				
			} else {
				
				textShownOnScreen = fullText2;	//for full text
				
			}
			
			info.text = textShownOnScreen;	//add the text onto UI
			
		}
		
	}
	
	//used in the post-docking sequence
	public void starttextA2A(){  //begins the text from part 1

		timeElapsed = 0f;
		startnow = true;	//starts
	}
	
	public void starttextA2Apart2(){ //resets timer

		timeElapsed = 0f;	//resets the timer

		startnow = false;	//part 1 stops
		startnow2 = true;	//part 2 begins
		
	}

	//used to deactivate a default game object
	public void deactiavateA2Aintro(){
		// Only deactivates; nothing in this class activates textGameObject again.
		textGameObject.SetActive (false);	//object
	}

	//animations from playbutton
	public void stopA2A(){
		// The Animator controller needs a bool named A2Await, and its transitions decide what true
		// does.
		A2Aani.SetBool ("A2Await", true);	//stop animation
	}
	/// <summary>
	/// Reverses stopA2A; the visible effect again depends on the controller's transitions.
	/// </summary>
	public void startA2A(){
		A2Aani.SetBool ("A2Await", false);	//start animation
	}
}
