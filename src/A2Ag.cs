using UnityEngine;
using UnityEngine.UI; 

/// <summary>
/// Two-part typewriter for one UI Text, at 6.5 letters per second by default.
/// </summary>
public class A2Ag : MonoBehaviour {

	public Text info;	//public & private variables 
	public string textShownOnScreen;	//public & private variables 
	private float timeElapsed = 0f;	//public & private variables 
	private bool startnow;	//public & private variables 
	private bool startnow2;	//public & private variables 

	public string fullText = "The text you want shown on screen with typewriter effect.";	//texts to show and the letter per second speed
	public string fullText2 = "The text you want shown on screen with typewriter effect.";//texts to show and the letter per second speed

	public float letterPerSecond = 6.5f;	//number of letters per second

	
	// Use this for initialization
	void Start () {
		
		info.text = textShownOnScreen;	//display empty text
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// startnow is checked first, so starttextG2 must clear it for the second text to show.
		if (startnow) {  // if start
			
			timeElapsed += Time.deltaTime;	//time on screen
			
			int numberOfLetterNow;	//the letter
			
			// For example, 3 seconds at 6.5 letters per second is 19.5, which the cast turns into
			// 19 letters.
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

	/// <summary>
	/// Resets timeElapsed, as starttextG2 does for the second text.
	/// </summary>
	public void starttextG(){  //begins the text display

		timeElapsed = 0f;
		startnow = true;	//and begins start
	}

	public void starttextG2(){ //resets timer to display new text

		timeElapsed = 0f; 	//resets timer

		startnow = false;	//first text stops
		startnow2 = true; 	//and second begins

	}
}
