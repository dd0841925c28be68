/*
 * Types one of two strings into a UI Text and drives Animator bools on a scale and on a set of
 * glucose objects. startScaleTxt types the first string. startScaleTxt2 switches to the second
 * string, restarts the timer and sets the scale's insulin bool in the same call. Both stop methods
 * empty the text; stopScaleTxt clears only startnow, while stopScaleTxt2 clears both flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class GCGRscaleText : MonoBehaviour {

    public Text info;
    private float timeElapsed;
    private bool startnow;
    private bool startnow2;
    public string fullText = "The text you want shown on screen with typewriter effect.";
    public string fullText2 = "The text you want shown on screen with typewriter effect.";
    public string textShownOnScreen;
    public float letterPerSecond = 6.5f;

    public Animator animatoreScale;
    public GameObject labelglucose;
    public Animator[] glucose;

    public GameObject scale;

    void Start ()
    {
        info.text = textShownOnScreen;
    }

    void Update ()
    {
        // startnow is checked first, so if both flags are set the first string is typed and the
        // second is ignored.
        if (startnow == true)
        {
            timeElapsed += Time.deltaTime;

            int letterCount = (int)(timeElapsed * letterPerSecond);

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



    public void startScaleTxt()
    {
        timeElapsed = 0;
        startnow = true;
    }
    public void stopScaleTxt()
    {
        startnow = false;
        info.text = string.Empty;
    }

    public void startScaleTxt2()
    {
        timeElapsed = 0;
        startnow = false;
        startnow2 = true;
        animatoreScale.SetBool("insulin", true);
    }

    /// <summary>
    /// Sets the same insulin bool as startScaleTxt2 without touching the text.
    /// </summary>
    public void ScaleInsulin()
    {
        animatoreScale.SetBool("insulin", true);
    }

    public void stopScaleTxt2()
    {
        startnow = false;
        startnow2 = false;
        info.text = string.Empty;
    }

    public void activateScale()
    {
        scale.SetActive(true);
    }

    /// <summary>
    /// Hides the glucose label and sets insulin on every Animator in glucose; with an empty array
    /// only the label changes.
    /// </summary>
    public void glucosego()
    {
        labelglucose.SetActive(false);
        for (int b = 0; b < glucose.Length; b++)
        {
            glucose[b].SetBool("insulin", true);
        }
    }
}
