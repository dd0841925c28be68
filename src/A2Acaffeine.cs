using UnityEngine;
using UnityEngine.UI; 

/// <summary>
/// Same typewriter as A2Aadenosine, with three texts, 6.5 letters per second and no models.
/// </summary>
public class A2Acaffeine : MonoBehaviour {
	
	public Text info;	//public & private variables 
	public string textShownOnScreen;	//public & private variables 
	private float timeElapsed = 0f;	//public & private variables 
	private bool startnow;	//public & private variables 
	private bool startnow2;	//public & private variables 
	private bool startnow3;	//public & private variables 

	public string fullText = "The text you want shown on screen with typewriter effect.";	//texts to show and the letter per second speed
	public string fullText2 = "The text you want shown on screen with typewriter effect.";//texts to show and the letter per second speed
	public string fullText3 = "The text you want shown on screen with typewriter effect.";//texts to show and the letter per second speed
	
	public float letterPerSecond = 6.5f;	//number of letters per second


	// Use this for initialization
	void Start () {
		
		info.text = textShownOnScreen;	//display empty text
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Earlier flags take priority in this chain, which is why each later start method clears
		// them.
		if (startnow) {  // if start
			
			timeElapsed += Time.deltaTime;	//time on screen
			
			int numberOfLetterNow;	//the letter
			
			// At 6.5 letters per second, 1 second gives (int)6.5 = 6 letters and 2 seconds gives
			// 13.
			numberOfLetterNow = (int) (timeElapsed * letterPerSecond);	//the calculation for letter count
			
			// A count equal to the length still fits Substring; past that the full text is used,
			// since a larger count would throw.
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
			
			
		} else if (startnow3) {  // if start
			
			timeElapsed += Time.deltaTime;	//time on screen
			
			int numberOfLetterNow;	//the letter
			
			numberOfLetterNow = (int) (timeElapsed * letterPerSecond);	//claulation for letter count
			
			if (numberOfLetterNow <= fullText3.Length) {  //display
				
				textShownOnScreen = fullText3.Substring (0, numberOfLetterNow);	//adding letters
				
			} else {
				
				textShownOnScreen = fullText3;	//full text
				
			}
			
			info.text = textShownOnScreen;	// add the text onto UI
			
		}
		
	}
	
	/// <summary>
	/// Resets the timer, so typing starts from the first letter each time.
	/// </summary>
	public void starttextCaffeine(){  //begins the text display
		
		timeElapsed = 0f;
		startnow = true;
	}
	
	public void starttextCaffeine2(){ //resets timer to display new text
		
		timeElapsed = 0f;
		
		startnow = false;	//first stops
		startnow2 = true;	//and second begins
		
	}
	
	//referring to the texts with animations in ForesightA2A Scene
	public void starttextCaffeine3(){ //resets timer to display new text
		
		timeElapsed = 0f;

		startnow = false; 	//first stops
		startnow2 = false;	//second stops
		startnow3 = true;	//and third begins
		
	}

	//ends the text at this point
	public void starttextCaffeine4(){
		
		timeElapsed = 0f; 	//resets time

		startnow = false;	//all stops
		startnow2 = false;
		startnow3 = false;
		
		// All flags are false now, so Update stops writing and the text stays empty.
		info.text = string.Empty;	//sets UI text to empty

	}

	//^^Ends here
}
