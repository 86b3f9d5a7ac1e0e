/*
 * Scales the tutorial label to the screen height and loads a named scene after the back-button
 * sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour {

	public Text _text1;

	void Start () {
		_text1.fontSize = Screen.height / 22;
	}

	public void Function_OpenScreen(string _name)
	{
		// The shared "Sound(Clone)" object must exist in this scene, or the lookup fails before
		// the scene loads.
		GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().PlayOneShot (GameObject.Find ("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Buttonback);
		Application.LoadLevel (_name);
	}
}
