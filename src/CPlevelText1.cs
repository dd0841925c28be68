/*
 * Reveals text in a UI Text one character at a time, at letterPerSecond characters per second.
 * starttext plays fullText and starttext2 switches to fullText2. Both reset the shared timer, and
 * Update changes nothing until one of them has been called.
 */
using UnityEngine;
using UnityEngine.UI;

public class CPlevelText1 : MonoBehaviour {
	public Text info;
	public string textShownOnScreen;
	float timeElapsed = 0f;
	
	bool startnow=false;
	bool startnow2=false;
	public string fullText = "The text you want shown on screen with typewriter effect.";
	public string fullText2 = "The text you want shown on screen with typewriter effect.";       
	public float letterPerSecond = 10;  // speed of the text
	
	// Use this for initialization
	void Start (){
		info.text = textShownOnScreen;
		
	}
	
	// Update is called once per frame
	void Update () 	{
		if(startnow){
			timeElapsed += Time.deltaTime;
			
			// The length is elapsed time times speed, truncated. At 10 letters per second, 0.35 s
			// shows 3 characters; once the count passes the text's length the whole string is
			// shown.
			int length = (int)(timeElapsed*letterPerSecond);
			
			if (length <= fullText.Length){
				textShownOnScreen = fullText.Substring(0, length);
			}
			else{
				textShownOnScreen = fullText;
			}
			
			info.text = textShownOnScreen;
		}
		else if(startnow2){
			timeElapsed += Time.deltaTime;
			
			int length = (int)(timeElapsed*letterPerSecond);

			if (length <= fullText2.Length){
				textShownOnScreen = fullText2.Substring(0, length);
			}
			else{
				textShownOnScreen = fullText2;
			}
			
			info.text = textShownOnScreen;
		}

	}

	public void starttext(){
		timeElapsed = 0f;
		// startnow2 is left as it is, but startnow is checked first, so fullText is the one
		// played.
		startnow = true;
	}
	
	public void starttext2(){
		timeElapsed = 0f;
		startnow = false;
		startnow2 = true;
	}

}
