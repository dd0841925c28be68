using UnityEngine;
using UnityEngine.UI; 

/// <summary>
/// Types four texts one after another into one UI Text and switches one object.
/// </summary>
public class A2Atriazine : MonoBehaviour {

	public Text info;	//public & private variables 
	public string textShownOnScreen;	//public & private variables 
	private float timeElapsed = 0f;	//public & private variables 
	private bool startnow;	//public & private variables 
	private bool startnow2;	//public & private variables 
	private bool startnow3;	//public & private variables 
	private bool startnow4;	//public & private variables 

	public GameObject telretor;	//public & private variables 

	public string fullText = "The text you want shown on screen with typewriter effect.";	//texts to show and the letter per second speed
	public string fullText2 = "The text you want shown on screen with typewriter effect.";//texts to show and the letter per second speed
	public string fullText3 = "The text you want shown on screen with typewriter effect.";//texts to show and the letter per second speed
	public string fullText4 = "The text you want shown on screen with typewriter effect.";//texts to show and the letter per second speed
	
	public float letterPerSecond = 6.5f;	//number of letters per second
	
	
	// Use this for initialization
	void Start () {
		
		info.text = textShownOnScreen;	//display empty text
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// The chain is checked in order, so a later text shows only when every earlier flag is
		// false; each start method clears the ones before it.
		if (startnow) {  // if start
			
			timeElapsed += Time.deltaTime;	//time on screen
			
			int numberOfLetterNow;	//the letter
			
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
			
			
		} else if (startnow3) {  // if start
			
			timeElapsed += Time.deltaTime;	//time on screen
			
			int numberOfLetterNow;	//the letter
			
			numberOfLetterNow = (int) (timeElapsed * letterPerSecond);	//clculation for letter count
			
			if (numberOfLetterNow <= fullText3.Length) {  //display
				
				textShownOnScreen = fullText3.Substring (0, numberOfLetterNow);	//adding letters
				
			} else {
				
				textShownOnScreen = fullText3;	//full text
				
			}
			
			info.text = textShownOnScreen;	// add the text onto UI
			
			
		} else if (startnow4) {  // if start
			
			timeElapsed += Time.deltaTime;	//time on screen
			
			int numberOfLetterNow;	//the letter
			
			// At 6.5 letters per second a 13-letter text is whole after 2 seconds, and later
			// frames stop growing it.
			numberOfLetterNow = (int) (timeElapsed * letterPerSecond);	//calculation for letter count
			
			if (numberOfLetterNow <= fullText4.Length) {  //display
				
				textShownOnScreen = fullText4.Substring (0, numberOfLetterNow);	//adding letters
				
			} else {
				
				textShownOnScreen = fullText4;	//full text
				
			}
			
			info.text = textShownOnScreen;	// add the text onto UI
			
		}
		
	}
	
	//used in all texts in the post-docking sequence scene
	public void starttextTriazine(){  //begins the text display
		
		timeElapsed = 0f;
		startnow = true;
	}
	
	/// <summary>
	/// The reset is needed because each text counts its letters from its own start, not from the
	/// first text.
	/// </summary>
	public void starttextTriazine2(){ //resets timer to display new text
		
		timeElapsed = 0f;
		
		startnow = false;	//previous text stops
		startnow2 = true;	//next text begins
		
	}
	
	//text in animated section
	public void starttextTriazine3(){ //resets timer to display new text
		
		timeElapsed = 0f;

		startnow = false;	//previous text stops
		startnow2 = false;	//animated one stops
		startnow3 = true;	//next text begins
		
	}
	
	//text in animated section
	public void starttextTriazine4(){ //resets timer to display new text
		
		// After this, startnow4 stays true, so Update keeps writing the finished fourth text every
		// frame.
		timeElapsed = 0f;

		startnow = false;	//previous text stops
		startnow2 = false;	//previous text stops
		startnow3 = false;	//animated one stops
		startnow4 = true;	//next text begins
		
	}

	//activating/deactivating selective objects
	public void activateTelretorA2A(){
		// telretor must be assigned in the inspector, or SetActive throws a
		// NullReferenceException.
		telretor.SetActive (true);
	}

	public void deactivateTelretorA2A(){
		telretor.SetActive (false);
	}
}
