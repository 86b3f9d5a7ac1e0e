/*
 * Menu scene controller: it sets normal time scale on start, and UI buttons use it to load a named
 * scene after a click sound, open a link, or share a fixed message with a link appended.
 */
using UnityEngine;

public class Menu_MainCode : MonoBehaviour {

	void Start () {
		try {
			Time.timeScale = 1;
		} catch {	} 
	}

	public void Function_LoadScene (string _name) {
		GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().PlayOneShot (GameObject.Find ("Sound(Clone)").GetComponent<Module_SoundMainCode> ()._Button);
		Application.LoadLevel (_name);
	}
		
	public void Function_OpenLink (string _link) {
		Application.OpenURL (_link);
	}

	public void Function_ShareFacebook (string _link) {
		UM_ShareUtility.FacebookShare ("Play with me!" + _link);
	}
}
