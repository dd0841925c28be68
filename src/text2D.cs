/*
 * Types fullText into the info label at letterPerSecond and also switches two scene objects on or
 * off. starttext2D resets the clock and starts typing; stoptext2D stops it and empties the label,
 * leaving timeElapsed for the next start to reset.
 */
using UnityEngine;
using UnityEngine.UI;

public class text2D : MonoBehaviour
{
	public Text info;
	public string textShownOnScreen;
	public GameObject image2D;
	public GameObject synapsepart;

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
			
			// Past the end Substring would throw, so the whole text is shown instead.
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
	
	public void starttext2D ()
	{
		timeElapsed = 0;
		startnow = true;
	}
	
	public void stoptext2D ()
	{
		startnow = false;
		info.text = string.Empty;
	}

	public void activate2Dimage ()
	{
		image2D.SetActive (true);
	}

	public void deactivateSynapse ()
	{
		synapsepart.SetActive (false);
	}
}
