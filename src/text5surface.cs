/*
 * Types fullText into info at letterPerSecond and toggles two scene objects: Logo1 can be shown or
 * hidden, while Surface can only be shown. starttextSurface restarts typing from the first letter;
 * stoptextSurface halts it and clears the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class text5surface : MonoBehaviour
{
	public Text info;
	public string textShownOnScreen;
	public GameObject Logo1;
	public GameObject Surface;
	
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
			// Keeps growing after the text is complete, so the else branch writes the full text
			// again every frame until stopped.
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

	public void starttextSurface ()
	{
		timeElapsed = 0;
		startnow = true;
	}
	
	public void stoptextSurface ()
	{
		startnow = false;
		info.text = string.Empty;
	}

	public void activateLogo1 ()
	{
		Logo1.SetActive (true);
	}

	public void deactivateLogo1 ()
	{
		Logo1.SetActive (false);
	}

	public void activateSurface ()
	{
		Surface.SetActive (true);
	}
}
