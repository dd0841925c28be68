using UnityEngine;

public class audioManager : MonoBehaviour { 	//used to play single audio across all device scenes

	/// <summary>
	/// Static, so it survives scene loads, and later copies of this object destroy themselves.
	/// </summary>
	static bool AudioBegin = false;
	void Awake(){

		if (!AudioBegin) {

			GetComponent<AudioSource>().Play();	//plays
			DontDestroyOnLoad(gameObject);	//does not destroy in a new scene
			AudioBegin = true;

		} else {

			Destroy (gameObject);	//destroys if new

		}

	}
}
