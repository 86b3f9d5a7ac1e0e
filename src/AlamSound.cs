/*
 * Plays the alarm clip once through the Sound(Clone) object's AudioSource.
 */
using UnityEngine;

public class AlamSound : MonoBehaviour {
	//Sound
	public void Function_SoundAlam()
	{
		GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._soundAlam);
	}
}
