/*
 * Handles a click on a level button: it stores the chosen level in LevelSelection_maincode's
 * static ID_LevelGameplay, then loads the Shop scene if that level is open, or else plays the
 * refusal sound.
 */
using UnityEngine;

public class LevelButton : MonoBehaviour {

	public int ID_Level;

	public void Function_ClickButton () {
		LevelSelection_maincode.ID_LevelGameplay = ID_Level;
		if(ID_Level == 1) {
			GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().PlayOneShot (GameObject.Find ("Sound(Clone)").GetComponent<Module_SoundMainCode> ()._levelPass);
			Application.LoadLevel ("Shop");
		} else {
			// A level is open when the previous level's entry in Dic_LevelPass parses above zero.
			// For example, ID_Level 5 checks key 4. Level 1 skips this check.
			if(int.Parse(LevelSelection_maincode.Dic_LevelPass[ID_Level-1]) > 0) {
				GameObject.Find ("Code").GetComponent<LevelSelection_maincode> ()._ChooseLevel.transform.position = this.transform.position;
				GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().PlayOneShot (GameObject.Find ("Sound(Clone)").GetComponent<Module_SoundMainCode> ()._levelPass);
				Application.LoadLevel ("Shop");
			} else 
				GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().PlayOneShot (GameObject.Find ("Sound(Clone)").GetComponent<Module_SoundMainCode> ()._levelNotPass);
		}
	}
		
}
