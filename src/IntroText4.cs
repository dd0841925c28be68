/*
 * Types three strings one after another into a UI Text and drives two Animators and one
 * GameObject. starttextIntro4, 5 and 6 each restart the shared timer and select the next string by
 * setting its flag and clearing the earlier ones. Update types the first flagged string in the
 * order fullText, fullText2, fullText3. stoptextIntro6 clears every flag and empties the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class IntroText4 : MonoBehaviour {

    public Text info;
    private float timeElapsed;
    private bool startnow;
    private bool startnow2;
    private bool startnow3;
    public string fullText = "The text you want shown on screen with typewriter effect.";
    public string fullText2 = "The text you want shown on screen with typewriter effect.";
    public string fullText3 = "The text you want shown on screen with typewriter effect.";
    public string textShownOnScreen;
    public float letterPerSecond = 6.5f;




    public Animator anim;
    public Animator animG;
    public GameObject CellCut;


    void Start ()
    {
        info.text = textShownOnScreen;
    }

    void Update ()
    {
        // Only one branch runs per frame, so the timer advances once per frame even when several
        // flags are set.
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
        else
        if (startnow3 == true)
        {
            timeElapsed += Time.deltaTime;

            int letterCount = (int)(timeElapsed * letterPerSecond);

            if (letterCount <= fullText3.Length)
            {
                textShownOnScreen = fullText3.Substring(0, letterCount);
            }
            else
            {
                textShownOnScreen = fullText3;
            }

            info.text = textShownOnScreen;
        }
    }


    /// <summary>
    /// timeElapsed is reset here too.
    /// </summary>
    public void starttextIntro4()
    {
        timeElapsed = 0;
        startnow = true;
    }
    /// <summary>
    /// startnow3 is left as it was, but startnow2 is checked before it in Update, so fullText2 is
    /// typed.
    /// </summary>
    public void starttextIntro5()
    {
        timeElapsed = 0;
        startnow = false;
        startnow2 = true;
    }
    public void starttextIntro6()
    {
        timeElapsed = 0;
        startnow = false;
        startnow2 = false;
        startnow3 = true;
    }
    /// <summary>
    /// All three flags must be false, or Update would write text back over the emptied field on the
    /// next frame.
    /// </summary>
    public void stoptextIntro6()
    {
        startnow = false;
        startnow2 = false;
        startnow3 = false;
        info.text = string.Empty;
    }

    /// <summary>
    /// anim receives two bools in turn, adenosineIntroMove here and adenDockEnd from
    /// startAdenosineDock; neither method sets them back to false.
    /// </summary>
    public void startAdenosineMove()
    {
        anim.SetBool("adenosineIntroMove", true);
    }

    public void startAdenosineDock()
    {
        anim.SetBool("adenDockEnd", true);
    }

    /// <summary>
    /// animG is a separate Animator from anim, so this bool is set independently of the adenosine
    /// ones.
    /// </summary>
    public void dockGprotein()
    {
        animG.SetBool("Gdock", true);
    }

    public void activateCellCut()
    {
        CellCut.SetActive(true);
    }

}
