/*
 * Types one string into a UI Text over time and offers methods that show or hide parts of a scene
 * and set a light. starttextGlucagon both begins the typing and prepares the scene by activating
 * part3 and setting the light's intensity; the other methods only toggle their GameObjects. Typing
 * runs in Update while startnow is set, and stoptextGlucagon stops it and clears the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class GCGRmembranText : MonoBehaviour {

    public Text info;
    private float timeElapsed;
    private bool startnow;
    public string fullText = "The text you want shown on screen with typewriter effect.";
    public string textShownOnScreen;
    public float letterPerSecond = 6.5f;
    public GameObject membrane;
    public GameObject membraneVessel;
    public GameObject scale;
    public GameObject vesselLabel;
    public GameObject ligand;
    public GameObject part3;
    public GameObject part1;
    public GameObject GlucagonSurface;
    public GameObject GlucagonSecondary;
    public Light lt;
    public GameObject[] glucagonePeptidesPart3;

    void Start ()
    {
        info.text = textShownOnScreen;
    }

    void Update ()
    {
        if (startnow == true)
        {
            timeElapsed += Time.deltaTime;

            // The cast drops the fraction, so a letter appears only after its full share of time:
            // at 6.5 per second, 0.1 s still shows 0 letters.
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
    }

    public void starttextGlucagon()
    {
        part3.SetActive(true);
        timeElapsed = 0;
        startnow = true;
        lt.intensity = 0.9f;
    }

    public void stoptextGlucagon()
    {
        startnow = false;
        info.text = string.Empty;
    }

    public void activateMembrane()
    {
        membrane.SetActive(true);
    }

    public void activateVesselMembrane()
    {
        membraneVessel.SetActive(true);
    }

    public void deactiveLabelScaleLigand()
    {
        vesselLabel.SetActive(false);
        scale.SetActive(false);
        ligand.SetActive(false);
    }

    public void deactivePart1()
    {
        part1.SetActive(false);
    }

    /// <summary>
    /// Swaps the two glucagon objects: the secondary one is hidden as the surface one is shown.
    /// </summary>
    public void activateGlucagon()
    {
        GlucagonSecondary.SetActive(false);
        GlucagonSurface.SetActive(true);
    }

    public void GLucagoneArrive()
    {
        GlucagonSecondary.SetActive(true);
    }

    public void activateGlucagonPart3()
    {
        part3.SetActive(true);
        // This empties the text but leaves startnow as it is, so if typing is still on, the next
        // Update writes the typed prefix back.
        info.text = string.Empty;

        for (int i = 0; i < glucagonePeptidesPart3.Length; i++)
        {
            glucagonePeptidesPart3[i].SetActive(true);
        }
    }
}
