/*
 * Reveals fullText in info at letterPerSecond once starttextSynapse1 resets the clock, and offers
 * calls that show synapses and hide neurons. stoptextSynapse halts the reveal and clears the
 * label; neither object call touches the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class text3synapse : MonoBehaviour
{
	public Text info;
	public string textShownOnScreen;
	public GameObject neurons;
	public GameObject synapses;
	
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
			// After 1.5 seconds at 6.5 letters per second, 9.75 rounds down to 9 letters.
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
	
	public void starttextSynapse1 ()
	{
		timeElapsed = 0;
		startnow = true;
	}
	
	public void stoptextSynapse ()
	{
		startnow = false;
		info.text = string.Empty;
	}

	public void activateSynapse ()
	{
		synapses.SetActive (true);
	}

	public void deactivateNeurons ()
	{
		neurons.SetActive (false);
	}
}
