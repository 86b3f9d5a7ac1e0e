/*
 * Entry scene. Start destroys any music and sound objects left from earlier scenes and copies the
 * level XML into persistent storage. Function_LoadGameplay then creates fresh ones and opens
 * "Menu".
 */
using UnityEngine;
using System.IO;

public class Slah_mainCode : MonoBehaviour {

	public GameObject _preSound,_preMusic;
	public TextAsset _levelData;

	void Start () {
		try{
			Time.timeScale=1;
			//Music,Sound
			Destroy (GameObject.Find ("Music(Clone)"));
			Destroy (GameObject.Find ("Sound(Clone)"));
		}catch{}
	
		// The copy happens only when no file exists yet, so an existing file is never overwritten.
		if(File.Exists(Application.persistentDataPath + "/" + _levelData.name +".xml")==false)
		{
			File.WriteAllText(Application.persistentDataPath +"/"+ _levelData.name + ".xml", _levelData.text);
		}
	}
	

	void Update () {
	
	}


	public void Function_LoadGameplay()
	{
		Instantiate (_preMusic, Vector2.zero, Quaternion.identity);
		Instantiate (_preSound, Vector2.zero, Quaternion.identity);
		Application.LoadLevel ("Menu");
	}


}
