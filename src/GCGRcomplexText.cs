using UnityEngine;
using UnityEngine.UI; 

/// <summary>
/// Three-part typewriter, plus switches for four scene objects; each object method switches only
/// one way.
/// </summary>
public class GCGRcomplexText : MonoBehaviour {
	
	public Text info;	//public & private variables 
	public string textShownOnScreen;	//public & private variables 
	private float timeElapsed = 0f;	//public & private variables 
	private bool startnow;	//public & private variables 
	private bool startnow2;	//public & private variables 
	private bool startnow3;	//public & private variables 

	public GameObject complex;	//public & private variables 
	public GameObject hep;	//public & private variables 
	public GameObject mem;	//public & private variables 
	public GameObject ligandPart;	//public & private variables 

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
		
		// The first true flag wins, so complexText2 and complexText3 clear the earlier flags.
		if (startnow) {  // if start
			
			timeElapsed += Time.deltaTime;	//time on screen
			
			int numberOfLetterNow;	//the letter
			
			// For example, 2.5 seconds at 6.5 letters per second is 16.25, which the cast turns
			// into 16 letters.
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
			
			numberOfLetterNow = (int) (timeElapsed * letterPerSecond);	//claulation for letter count
			
			// A count equal to the length still fits Substring; larger counts would throw, hence
			// the full-text branch.
			if (numberOfLetterNow <= fullText3.Length) {  //display
				
				textShownOnScreen = fullText3.Substring (0, numberOfLetterNow);	//adding letters
				
			} else {
				
				textShownOnScreen = fullText3;	//full text
				
			}
			
			info.text = textShownOnScreen;	// add the text onto UI
			
		}
		
	}
	
	//these are also used in the resistance scene a lot
	public void complexText1(){  //begins the text display

		timeElapsed = 0f;
		startnow = true;	//start
	}
	
	public void complexText2(){ //resets timer to display new text

		timeElapsed = 0f;

		startnow = false;	//previous stops
		startnow2 = true;	//next begins
		
	}

	public void complexText3(){ //resets timer to display new text
		
		timeElapsed = 0f;

		startnow = false;
		startnow2 = false;
		startnow3 = true;	//third text begins
		
	}
	
	//makes the text empty
	public void stopComplexText(){
		// Stopping leaves timeElapsed as is; each start method resets it.
		startnow = false;
		startnow2 = false;
		startnow3 = false;
		// With all flags false, Update stops writing, so the text stays empty until a start method
		// runs.
		info.text = string.Empty;
	}

	//activates selectively
	public void activateGlucose(){
		complex.SetActive (true);
	}
	public void activateHepLanteza(){
		hep.SetActive (true);
	}

	//deactivates selectively
	public void deactivateMem(){
		mem.SetActive (false);
	}

	//deactivates selectively
	public void deactivateLigPart(){
		ligandPart.SetActive (false);
	}
}
