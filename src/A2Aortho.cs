using UnityEngine;
using UnityEngine.UI; 

/// <summary>
/// Two-part typewriter for one UI Text; the second part replaces the first rather than adding to
/// it.
/// </summary>
public class A2Aortho : MonoBehaviour {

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
		
		if (startnow) {  // if start
			
			timeElapsed += Time.deltaTime;	//time on screen
			
			int numberOfLetterNow;	//the letter
			
			// The count grows with time: 4 seconds at 6.5 letters per second gives 26 letters.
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
			
			// A count equal to the length still fits Substring; anything larger would throw, so
			// the full text is used.
			if (numberOfLetterNow <= fullText2.Length) {  //display
				
				textShownOnScreen = fullText2.Substring (0, numberOfLetterNow);	//adding letters
				
			} else {
				
				textShownOnScreen = fullText2;	//for full text
				
			}
			
			info.text = textShownOnScreen;	//add the text onto UI
			
		}
		
	}
	
	//used in post-docking sequence
	public void starttextOrtho(){  //begins the text display
		
		timeElapsed = 0f;
		startnow = true;
	}
	
	/// <summary>
	/// Resetting the timer makes the second text start from its first letter.
	/// </summary>
	public void starttextOrtho2(){ //resets timer to display new text
		
		timeElapsed = 0f;
		
		startnow = false;	//first stops
		startnow2 = true;	//second begins
		
	}
}
