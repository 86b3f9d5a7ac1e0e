/*
 * Options screen controller: it shows and toggles the mute flags of two persistent audio objects
 * found by the names "Music(Clone)" and "Sound(Clone)". Each button's label and colour are kept in
 * step with its flag. Start reads the current flags, so the labels match state carried over from
 * earlier scenes. Other handlers play a click or back sound, load scenes, open or close panels
 * passed from the UI, and erase saved progress.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class Option_MainCode : MonoBehaviour {
	// Use this for initialization
	void Start () {
		try {
			// Restores normal time speed on entering this scene.
			Time.timeScale = 1;
		} catch {	} 
		Function_CheckSound ();
	}

	void Function_CheckSound () {
		// OFF is drawn grey (0.5) and ON white. The toggle handlers below use the same pairing, so
		// the labels stay consistent.
		if (GameObject.Find ("Music(Clone)").GetComponent<AudioSource> ().mute == true) {
			GameObject.Find ("Button_Music").GetComponentInChildren<Text>().text = "MUSIC:    OFF";
			GameObject.Find ("Button_Music").GetComponentInChildren<Text>().color = new Color(0.5f, 0.5f, 0.5f, 1f);
		} else {
			GameObject.Find ("Button_Music").GetComponentInChildren<Text>().text = "MUSIC:    ON";
			GameObject.Find ("Button_Music").GetComponentInChildren<Text>().color = new Color(1f, 1f, 1f, 1f);
		}
		if (GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().mute == true) {
			GameObject.Find ("Button_Sound").GetComponentInChildren<Text>().text = "SOUND:    OFF";
			GameObject.Find ("Button_Sound").GetComponentInChildren<Text>().color = new Color(0.5f, 0.5f, 0.5f, 1f);
		} else {
			GameObject.Find ("Button_Sound").GetComponentInChildren<Text>().text = "SOUND:    ON";
			GameObject.Find ("Button_Sound").GetComponentInChildren<Text>().color = new Color(1f, 1f, 1f, 1f);
		}
	}

	public void Function_ControlMusic () {
		if (GameObject.Find ("Music(Clone)").GetComponent<AudioSource> ().mute == true) {
			// The click plays through the sound object, not the music source being toggled.
			// Unmuting plays the forward click and muting plays the back sound.
			GameObject.Find ("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Button);
			GameObject.Find ("Music(Clone)").GetComponent<AudioSource> ().mute = false;
			GameObject.Find ("Button_Music").GetComponentInChildren<Text>().text = "MUSIC:    ON";
			GameObject.Find ("Button_Music").GetComponentInChildren<Text>().color = new Color(1f, 1f, 1f, 1f);
		} else {
			GameObject.Find ("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Buttonback);
			GameObject.Find ("Music(Clone)").GetComponent<AudioSource> ().mute = true;
			GameObject.Find ("Button_Music").GetComponentInChildren<Text>().text = "MUSIC:    OFF";
			GameObject.Find ("Button_Music").GetComponentInChildren<Text>().color = new Color(0.5f, 0.5f, 0.5f, 1f);
		}
	}

	public void Function_ControlSound () {
		if (GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().mute == true) {
			GameObject.Find ("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Button);
			// This flag governs every clip played through "Sound(Clone)", including those the
			// other scripts play.
			GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().mute = false;
			GameObject.Find ("Button_Sound").GetComponentInChildren<Text>().text = "SOUND:    ON";
			GameObject.Find ("Button_Sound").GetComponentInChildren<Text>().color = new Color(1f, 1f, 1f, 1f);
		} else {
			GameObject.Find ("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Buttonback);
			GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().mute = true;
			GameObject.Find ("Button_Sound").GetComponentInChildren<Text>().text = "SOUND:    OFF";
			GameObject.Find ("Button_Sound").GetComponentInChildren<Text>().color = new Color(0.5f, 0.5f, 0.5f, 1f);
		}
	}

	public void Function_LoadScene (string _name) {
		GameObject.Find ("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Buttonback);
		Application.LoadLevel (_name);
	}

	public void Function_Reset () {
		// Erases all PlayerPrefs and the level pass XML. A failed delete is ignored, and the
		// "Slash" scene loads either way.
		PlayerPrefs.DeleteAll ();
		try  {
			File.Delete(Module_Path._pathLevelPath);
		} catch {	}
		Application.LoadLevel ("Slash");
	}

	/// <summary>
	/// Shows a panel given by the UI event, with the click sound. Function_CloseScreen mirrors this
	/// with the back sound.
	/// </summary>
	public void Function_OpenScreen (GameObject _screen) {
		GameObject.Find ("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Button);
		_screen.SetActive (true);
	}

	public void Function_CloseScreen (GameObject _screen) {
		GameObject.Find ("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Buttonback);
		_screen.SetActive (false);
	}
		
}
