using UnityEngine;
using UnityEngine.UI; 

/// <summary>
/// Types up to three inspector texts into one UI Text, one after another, and switches four models
/// on and off.
/// </summary>
public class A2Aadenosine : MonoBehaviour {

	public Text info; 	//public & private variables 
	public string textShownOnScreen; 	//public & private variables 
	private float timeElapsed = 0f; 	//public & private variables 
	private bool startnow; 	//public & private variables 
	private bool startnow2; 	//public & private variables 
	private bool startnow3; 	//public & private variables 

	public GameObject adenosine; 	//public & private variables 
	public GameObject caffeine; 	//public & private variables 
	public GameObject caffeineCar; 	//public & private variables 
	public GameObject triazine; 	//public & private variables 

	public string fullText = "The text you want shown on screen with typewriter effect."; 	//texts to show and the letter per second speed
	public string fullText2 = "The text you want shown on screen with typewriter effect."; //texts to show and the letter per second speed
	public string fullText3 = "The text you want shown on screen with typewriter effect.";//texts to show and the letter per second speed

	public float letterPerSecond = 10f; 	//number of letters per second
	
	// Use this for initialization
	void Start () {
	
		// textShownOnScreen is an inspector field, so whatever it holds shows before typing
		// begins.
		info.text = textShownOnScreen; 	//display empty text
	
	}
	
	// Update is called once per frame
	void Update () {

		// The first true flag wins this chain, so each later start method has to clear the earlier
		// flags.
		if (startnow) {  // if start

			timeElapsed += Time.deltaTime; 	//time on screen
			
			int numberOfLetterNow; 	//the letter
			
			// The cast drops the fraction: at 10 letters per second, 0.35 seconds gives 3 letters.
			numberOfLetterNow = (int) (timeElapsed * letterPerSecond); 	//the calculation for letter count
			
			// Substring throws if the count passes the length, so past the end the whole text is
			// used.
			if (numberOfLetterNow <= fullText.Length) {  //display letters
				
				textShownOnScreen = fullText.Substring (0, numberOfLetterNow); 	//adding letters with time
				
			} else {
				
				textShownOnScreen = fullText; 	//for full text
				
			}
			
			info.text = textShownOnScreen; 	// actually add the text onto the UI
			
		
		} else if (startnow2) {  // if start

			timeElapsed += Time.deltaTime; 	//time on screen

			int numberOfLetterNow; 	//the letter

			numberOfLetterNow = (int) (timeElapsed * letterPerSecond); 	//calculation for letter count

			if (numberOfLetterNow <= fullText2.Length) {  //display

				textShownOnScreen = fullText2.Substring (0, numberOfLetterNow); 	//adding letters

			} else {

				textShownOnScreen = fullText2; 	//for full text

			}

			info.text = textShownOnScreen; 	//add the text onto UI
			
			
		} else if (startnow3) {  // if start

			timeElapsed += Time.deltaTime; 	//time on screen

			int numberOfLetterNow; 	//the letter

			numberOfLetterNow = (int) (timeElapsed * letterPerSecond); 	//claulation for letter count

			if (numberOfLetterNow <= fullText3.Length) {  //display

				textShownOnScreen = fullText3.Substring (0, numberOfLetterNow); 	//adding letters

			} else {

				textShownOnScreen = fullText3; 	//full text

			}

			info.text = textShownOnScreen; 	// add the text onto UI
			
		}
	
	}

	/// <summary>
	/// Resets the clock, so the first text types from its first letter each time it starts.
	/// </summary>
	public void starttextAdenosine(){

		timeElapsed = 0f;
		startnow = true; 	//begin the text display
	}

	public void starttextAdenosine2(){

		timeElapsed = 0f; 	//reset time to display new text

		startnow = false; 	//first text stops
		startnow2 = true; 	// second text begins

	}

	//refers to the texts with animated information in the ForesightA2A Scene
	public void starttextAdenosine3(){

		timeElapsed = 0f; 	//resets the time to display new text

		startnow = false; 	//first text stops
		startnow2 = false;  //second text stops
		startnow3 = true; 	//third text begins

	}

	public void starttextAdenosine4(){

		timeElapsed = 0f; 	//resets the time to display new text

		startnow = false; 	//first text stops
		startnow2 = false; 	//second text stops
		startnow3 = false;  //third text stops

		// With every flag false, Update stops writing info, so the text stays empty until a start
		// method runs.
		info.text = string.Empty; 	//clears the UI text
		
	}
	//^^Ends here

	public void activateAdenosine(){ 	//activating respective object
		adenosine.SetActive(true);
	}
	public void deactivateAdenosine(){ 	//deactivating respective object
		adenosine.SetActive(false);
	}
	public void activateCaff(){ 	//activating respective object
		caffeine.SetActive(true);
	}
	public void deactivateCaffCar(){ 	//deactivating respective object
		caffeineCar.SetActive(false);
	}
	public void deactivateCaff(){ 	//deactivating respective object
		caffeine.SetActive(false);	}
	public void activateTriazine(){ 	//activating respective object
		triazine.SetActive(true);
	}
	public void deactivateTriazine(){ 	//deactivating respective object
		triazine.SetActive(false);
	}

}
