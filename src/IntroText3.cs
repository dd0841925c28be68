/*
 * Types fullText into a UI Text letter by letter between starttextIntro3 and stoptextIntro3.
 * Update does nothing until the start method sets the flag, so Start's text stays until then.
 */
using UnityEngine;
using UnityEngine.UI;

public class IntroText3 : MonoBehaviour {

    public Text info;
    private float timeElapsed;
    private bool startnow;
    public string fullText = "The text you want shown on screen with typewriter effect.";
    public string textShownOnScreen;
    public float letterPerSecond = 6.5f;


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

            // When the count reaches the length, Substring takes the whole string; beyond it the
            // full string is assigned directly, which avoids an out-of-range Substring.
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

    public void starttextIntro3()
    {
        timeElapsed = 0;
        startnow = true;
    }
    public void stoptextIntro3()
    {
        startnow = false;
        info.text = string.Empty;
    }
}
