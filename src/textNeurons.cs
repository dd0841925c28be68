/*
 * Types fullText into info at letterPerSecond after starttextIntroB resets the clock, and
 * stoptextIntroB halts typing and empties the label. deactivateBrain swaps the two scene objects
 * in one call, hiding brain and showing neurons.
 */
using UnityEngine;
using UnityEngine.UI;

public class textNeurons : MonoBehaviour
{
	public Text info;
	public string textShownOnScreen;
	public GameObject brain;
	public GameObject neurons;
	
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
	/// Resetting timeElapsed makes a repeat call type the text again from its first letter.
	/// </summary>
	public void starttextIntroB ()
	{
		timeElapsed = 0;
		startnow = true;
	}
	
	public void stoptextIntroB ()
	{
		startnow = false;
		info.text = string.Empty;
	}

	public void deactivateBrain ()
	{
		brain.SetActive (false);
		neurons.SetActive (true);
	}
}
