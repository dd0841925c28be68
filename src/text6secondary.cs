/*
 * Types one of three texts into info in turn, all at letterPerSecond through a shared timeElapsed.
 * Update checks the flags in order, so the first one set wins: startnow before startnow2 before
 * startnow3. Each later start clears the earlier flags and resets the clock; stoptextFinal clears
 * every flag, resets the clock and empties the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class text6secondary : MonoBehaviour
{
	public Text info;
	public string textShownOnScreen;
	public GameObject secondary;
	
	public string fullText = "The text you want shown on screen with typewriter effect.";
	public string fullText2 = "The text you want shown on screen with typewriter effect.";
	public string fullText3 = "The text you want shown on screen with typewriter effect.";
	private float timeElapsed;
	public float letterPerSecond = 10f;
	private bool startnow = false;
	private bool startnow2 = false;
	private bool startnow3 = false;
	
    // Use this for initialization
	void Start ()
	{
		info.text = textShownOnScreen;
	}
	
    // Update is called once per frame
	void Update ()
	{
		if(startnow == true)
		{
			timeElapsed += Time.deltaTime;
			// At the default 10 letters per second, 3 seconds shows 30 letters.
			int letterPosition = (int)(timeElapsed * letterPerSecond);
			
			if (letterPosition <= fullText.Length)
			{
				textShownOnScreen = fullText.Substring(0, letterPosition);
			}
			else
			{
				textShownOnScreen = fullText;
			}
			info.text = textShownOnScreen ;
		}

		else if (startnow2 == true)
		{
			timeElapsed += Time.deltaTime;
			int letterPosition = (int)(timeElapsed * letterPerSecond);
			
			if (letterPosition <= fullText2.Length)
			{
				textShownOnScreen = fullText2.Substring(0, letterPosition);
			}
			else
			{
				textShownOnScreen = fullText2;
			}
			info.text = textShownOnScreen ;
		}

		else if (startnow3 == true)
		{
			timeElapsed += Time.deltaTime;
			int letterPosition = (int)(timeElapsed * letterPerSecond);
			
			if (letterPosition <= fullText3.Length)
			{
				textShownOnScreen = fullText3.Substring(0, letterPosition);
			}
			else
			{
				textShownOnScreen = fullText3;
			}
			info.text = textShownOnScreen ;
		}
	}
	
	/// <summary>
	/// Does not reset timeElapsed, so it begins at the first letter only when the clock is zero, as
	/// at scene start or after stoptextFinal; it also outranks startnow2 and startnow3 in Update
	/// without clearing them.
	/// </summary>
	public void starttextFinal1 ()
	{
		startnow = true;
	}

	public void starttextFinal2 ()
	{
		timeElapsed = 0;
		startnow = false;
		startnow2 = true;
	}

	public void starttextFinal3 ()
	{
		timeElapsed = 0;
		startnow = false;
		startnow2 = false;
		startnow3 = true;
	}
	
	public void stoptextFinal ()
	{
		timeElapsed = 0;
		startnow = false;
		startnow2 = false;
		startnow3 = false;
		info.text = string.Empty;
	}

	public void activateSecondary ()
	{
		secondary.SetActive (true);
	}
}
