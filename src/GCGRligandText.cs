/*
 * Types a single string into a UI Text at letterPerSecond once starttextLigand is called, and
 * separately turns two scene objects on. Start shows whatever textShownOnScreen holds before any
 * typing begins.
 */
using UnityEngine;
using UnityEngine.UI;

public class GCGRligandText : MonoBehaviour {

    public Text info;
    private float timeElapsed;
    private bool startnow;
    public string fullText = "The text you want shown on screen with typewriter effect.";
    public string textShownOnScreen;
    public float letterPerSecond = 6.5f;

    public GameObject LigandPart;
    public GameObject Telretor;


    void Start ()
    {
        info.text = textShownOnScreen;
    }

    void Update ()
    {
        if (startnow == true)
        {
            timeElapsed += Time.deltaTime;

            int letterCount = (int)(timeElapsed * letterPerSecond);

            // Substring would throw for a count past the length, so the whole string is used from
            // then on; an empty fullText shows nothing.
            if (letterCount <= fullText.Length)
            {
                textShownOnScreen = fullText.Substring(0, letterCount);
            }
            else
            {
                textShownOnScreen = fullText;
            }

            info.text = textShownOnScreen;
        }
    }

    /// <summary>
    /// timeElapsed is reset, so starting again types from the first letter.
    /// </summary>
    public void starttextLigand()
    {
        timeElapsed = 0;
        startnow = true;
    }
    public void stoptextLigand()
    {
        // Clearing the flag first stops Update from rewriting the text that is emptied next.
        startnow = false;
        info.text = string.Empty;
    }

    public void activateLigandPart()
    {
        LigandPart.SetActive(true);
    }

    public void activateTelretor()
    {
        Telretor.SetActive(true);
    }

}
