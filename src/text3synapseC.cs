/*
 * Reveals fullText in the info label at letterPerSecond, starting from the first letter each time
 * starttextSynapse3 runs; stoptextSynapse3 halts the reveal and empties the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class text3synapseC : MonoBehaviour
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
			int letterPosition = (int)(timeElapsed * letterPerSecond);
			
			// A position equal to the length shows the full text; larger ones take the else
			// branch, keeping Substring in range.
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
	
	public void starttextSynapse3 ()
	{
		timeElapsed = 0;
		startnow = true;
	}
	
	public void stoptextSynapse3 ()
	{
		startnow = false;
		info.text = string.Empty;
	}
}
