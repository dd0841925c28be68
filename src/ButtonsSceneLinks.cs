using UnityEngine;
using System.Collections;

public class ButtonsSceneLinks : MonoBehaviour {
	public Canvas loading;	//reference to loading screen canvas - show when loading the next scene
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// On Android the back button arrives as KeyCode.Escape.
		if (Input.GetKeyDown(KeyCode.Escape)) {	//the escape key on the phone bring back the user to the previous scene

			if(Application.loadedLevelName == "drararel"){	//if home screen
				
				Application.Quit();	//close app
				
			}else{
			
				StartCoroutine(homeC());	//all other scenes can go back to home screen
			
			}
		}
	}
	
	//button to keyinfo scene
	public void keyinfo(){

		// The canvas is enabled first so it is drawn during the one-second wait before loading.
		loading.enabled = true;	//loading screen

		StartCoroutine(keyinfoC());	//coroutine
		
	}
	
	IEnumerator keyinfoC(){
		
		// WaitForSeconds uses scaled time, so with Time.timeScale at zero the scene never loads.
		yield return new WaitForSeconds(1);	//wait 1 second so projection is ready
		
		// The name must match a scene in the build settings.
		Application.LoadLevel("keyinfo");	//load
		
	}
	
	//button to crf1tour scene
	public void crf1tour(){

		loading.enabled = true;	//load screen
		
		StartCoroutine(crf1C());	//Coroutine
		
	}
	
	IEnumerator crf1C(){
		
		yield return new WaitForSeconds(1);	//wait 1 second so the projection is ready

		Application.LoadLevel("crf1big");	//load
		
	}
	
	//button to more scene
	public void more(){

		loading.enabled = true;	//loading screen
		
		StartCoroutine(moreC());	//Coroutine
		
	}
	
	IEnumerator moreC(){
		
		yield return new WaitForSeconds(1);	// wait 1 second

		Application.LoadLevel("more");	//load
		
	}
	
	//button to the homescene
	public void homescreen(){

		loading.enabled = true;	//laoding screen

		StartCoroutine(homeC());	//Coroutine
		
	}
	
	IEnumerator homeC(){
		
		yield return new WaitForSeconds(1);	//wait 1 second

		Application.LoadLevel("drararel");	//load
		
	}
	
}
