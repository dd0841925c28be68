/*
 * Types one of two strings into a UI Text letter by letter and also switches scene objects on or
 * off on request. A start method resets the shared timer and raises a flag, and Update then writes
 * a growing prefix of the chosen string to info every frame while that flag is set. If both flags
 * are set, the first string wins. The stop method clears both flags and empties the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class GCGRglucagonText : MonoBehaviour {

    public Text info;
    private float timeElapsed;
    private bool startnow;
    private bool startnow2;
    public string fullText = "The text you want shown on screen with typewriter effect.";
    public string fullText2  = "The text you want shown on screen with typewriter effect.";
    public string textShownOnScreen;
    public float letterPerSecond = 6.5f;

    public GameObject glucoseMembrane;
    public GameObject[] toDeactivate;


    void Start ()
    {
        info.text = textShownOnScreen;
    }

    void Update ()
    {
        if (startnow == true)
        {
            timeElapsed += Time.deltaTime;

            // The cast truncates: at 6.5 letters per second, 2.0 s gives 13 letters and 2.1 s
            // (13.65) still gives 13.
            int letterCount = (int)(timeElapsed * letterPerSecond);

            // Once the count passes the length, the whole string is shown every frame, and the
            // timer keeps growing while the flag stays set.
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
        else
        if (startnow2 == true)
        {
            timeElapsed += Time.deltaTime;

            int letterCount = (int)(timeElapsed * letterPerSecond);

            if (letterCount <= fullText2.Length)
            {
                textShownOnScreen = fullText2.Substring(0, letterCount);
            }
            else
            {
                textShownOnScreen = fullText2;
            }

            info.text = textShownOnScreen;
        }
    }

    /// <summary>
    /// This leaves startnow2 as it was, but startnow is checked first in Update, so fullText is
    /// typed.
    /// </summary>
    public void starttextGlucagon2()
    {
        timeElapsed = 0;
        startnow = true;
    }
    public void starttextGlucagon3()
    {
        timeElapsed = 0;
        startnow = false;
        startnow2 = true;
    }
    /// <summary>
    /// After this Update writes nothing more, so the empty text stays until a start method runs.
    /// </summary>
    public void stoptextGlucagon3()
    {
        startnow = false;
        startnow2 = false;
        info.text = string.Empty;
    }

    public void activateGlucose()
    {
        glucoseMembrane.SetActive(true);
    }

    public void deactivateObj()
    {
        for (int n = 0; n < toDeactivate.Length; n++)
        {
            toDeactivate[n].SetActive(false);
        }
    }
}
