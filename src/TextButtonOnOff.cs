/*
 * Toggles whether five Animators show their text through their NoText bool, swaps the button
 * sprite to match, and saves the choice under the PlayerPrefs key text.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextButtonOnOff : MonoBehaviour
{	
    public Animator cellIntro;
    public Animator a2a;
    public Animator crf1;
	public Animator gcgr;
	public Animator mglu5;
    string texton;
    public Image onoffImage;
    public Sprite offImage;
    public Sprite onImage; 
	
	void Awake () {
		if (PlayerPrefs.HasKey ("text")) {
			texton = PlayerPrefs.GetString ("text");
			if(texton=="off"){
                // Setting on before pressing makes the toggle flip to off, so a saved off state is
                // applied to the animators and the sprite at load.
                texton = "on";
				PressTextButton();
			}
		} 
		else {
                PlayerPrefs.SetString("text", "on");
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Any value other than off takes the else branch and turns text off. That includes null, which
	/// texton still holds on a fresh install, where Awake only writes the key.
	/// </summary>
	public void PressTextButton()
	{

   		if (texton == "off") {
   		    cellIntro.SetBool("NoText", false);
			a2a.SetBool("NoText", false);
		    crf1.SetBool("NoText", false);
			gcgr.SetBool("NoText", false);
			mglu5.SetBool("NoText", false);
            texton = "on";
            onoffImage.sprite = onImage;            
            PlayerPrefs.SetString("text", "on");
        } 
        else {
   		    cellIntro.SetBool("NoText", true);
			a2a.SetBool("NoText", true);
		    crf1.SetBool("NoText", true);
			gcgr.SetBool("NoText", true);
			mglu5.SetBool("NoText", true);
            texton = "off";
            onoffImage.sprite = offImage;  
            PlayerPrefs.SetString("text", "off");
        }
    }
}
