/*
 * Types fullText into the info label letter by letter. While running, each frame adds the frame
 * time to timeElapsed and shows that many seconds' worth of letters; starttextIntroA restarts from
 * zero and stoptextIntroA halts and blanks the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class text1mglu : MonoBehaviour
{
	public Text info;
	public string textShownOnScreen;

	public string fullText = "The text you want shown on screen with typewriter effect.";
	private float timeElapsed;
	public float letterPerSecond = 6.5f;
	private bool startnow = false;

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
			// The cast rounds down, so 2 seconds at 6.5 letters per second gives 13 letters.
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
	}

	public void starttextIntroA ()
	{
		timeElapsed = 0;
		startnow = true;
	}

	public void stoptextIntroA ()
	{
		startnow = false;
		info.text = string.Empty;
	}
}
