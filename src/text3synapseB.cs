using UnityEngine;
using UnityEngine.UI;

public class text3synapseB : MonoBehaviour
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
			// Each frame adds the frame time, so the letter count follows real time, not frame
			// rate.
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
	
	/// <summary>
	/// Resets timeElapsed, so after a stop the text types again from its first letter.
	/// </summary>
	public void starttextSynapse2 ()
	{
		timeElapsed = 0;
		startnow = true;
	}
	
	public void stoptextSynapse2 ()
	{
		startnow = false;
		info.text = string.Empty;
	}
}
