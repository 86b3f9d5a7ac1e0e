/*
 * Reads per-level pass values from an XML file into a static dictionary, then paints one page of
 * level buttons from it and places a marker on the next level to play. Start clears and reloads
 * the dictionary before the buttons are laid out, and the button setup depends on that order. Next
 * and Back step a page counter that wraps between 1 and _totalPage, then lay out the same scene
 * buttons again. LevelButton reads the results through the static fields.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Xml;
using UnityEngine.UI;

public class LevelSelection_maincode : MonoBehaviour {

	public GameObject _levelGroup;
	public Sprite _spritePass3;
	public Sprite _spritePass2;
	public Sprite _spritePass1;
	public Sprite _spriteNotPass;
	public GameObject _ChooseLevel;
	public int _numOfLevelOnPage = 18;
	private int _numOfPage = 1;
	public int _totalPage = 3;
	public Sprite[] _imagePage = new Sprite[4];
	/// <summary>
	/// Keyed by level number from 1. Values are node text that is parsed as an integer wherever it
	/// is read: 1 to 3 pick a star sprite, and 0 or less means not passed.
	/// </summary>
	public static Dictionary <int, string> Dic_LevelPass = new Dictionary<int, string>(); 
	public static int ID_LevelGameplay = 0;


	void Start () {
		try {
			Time.timeScale = 1;
		} catch {	} 
		// The dictionary is static and outlives scene loads, so without this clear the Add calls
		// in the load would throw on duplicate keys.
		Dic_LevelPass.Clear ();
		Function_LoadLevelPass ();
		Function_SetButtonLevel ();
	}

	void Function_SetButtonLevel () {
		for(int a = 1; a <= _numOfLevelOnPage; a++) {
			// Level number = a + _numOfLevelOnPage*(_numOfPage-1). For example, slot 3 on page 2
			// with 18 per page gives 21. Font size scales with screen height.
			GameObject.Find ("Level_" + a.ToString ()).GetComponentInChildren<Text>().text = (a+_numOfLevelOnPage*(_numOfPage-1)).ToString();
			GameObject.Find ("Level_" + a.ToString ()).GetComponentInChildren<Text>().fontSize = Screen.height/20;
			GameObject.Find ("Level_" + a.ToString ()).GetComponent<LevelButton> ().ID_Level = a+_numOfLevelOnPage*(_numOfPage-1);
			// Every level shown must have an entry. A missing key or non-numeric text throws here.
			if(int.Parse(Dic_LevelPass[a+_numOfLevelOnPage*(_numOfPage-1)]) > 0) {
				if(int.Parse(Dic_LevelPass[a+_numOfLevelOnPage*(_numOfPage-1)]) == 1) {
					GameObject.Find ("Level_" + a.ToString ()).GetComponent<Image>().sprite = _spritePass1;
				} else if(int.Parse(Dic_LevelPass[a+_numOfLevelOnPage*(_numOfPage-1)]) == 2) {
					GameObject.Find ("Level_" + a.ToString ()).GetComponent<Image>().sprite = _spritePass2;
				} else if(int.Parse(Dic_LevelPass[a+_numOfLevelOnPage*(_numOfPage-1)]) == 3) {
					GameObject.Find ("Level_" + a.ToString ()).GetComponent<Image>().sprite = _spritePass3;
				} 
				// For a passed level the marker moves to the next slot. On the last slot, Find
				// returns null, and the exception hides the marker. The loop keeps running, so
				// later passed levels on the page move the marker again.
				try {
					_ChooseLevel.SetActive (true);
					_ChooseLevel.transform.position = GameObject.Find ("Level_" + (a+1).ToString ()).transform.position;
				} catch {
					_ChooseLevel.SetActive (false);
				}
			} else {
				GameObject.Find ("Level_" + a.ToString ()).GetComponent<Image>().sprite = _spriteNotPass;
				// An unpassed level 1 gets the marker, so a fresh save starts there.
				if(a+_numOfLevelOnPage*(_numOfPage-1) == 1) {
					_ChooseLevel.SetActive (true);
					_ChooseLevel.transform.position = GameObject.Find ("Level_" + a.ToString ()).transform.position;
				} else if(a+_numOfLevelOnPage*(_numOfPage-1) == 19 || a+_numOfLevelOnPage*(_numOfPage-1) == 37 || a+_numOfLevelOnPage*(_numOfPage-1) == 55) {
					if(int.Parse(Dic_LevelPass[a+_numOfLevelOnPage*(_numOfPage-1)-1]) > 0) {
						_ChooseLevel.SetActive (true);
						_ChooseLevel.transform.position = GameObject.Find ("Level_" + a.ToString ()).transform.position;
					}
				}
			}
		}
	}

	/// <summary>
	/// Each child of the root becomes one entry, numbered from 1 in document order. Load throws if
	/// the file at Module_Path._pathLevelPath is absent or malformed.
	/// </summary>
	void Function_LoadLevelPass () { 
		XmlDocument xmlDoc = new XmlDocument(); 
		xmlDoc.Load(Module_Path._pathLevelPath);
		XmlElement root = xmlDoc.DocumentElement;
		for(int i = 0; i <= root.ChildNodes.Count-1; i++) {
			Dic_LevelPass.Add (i+1, root.ChildNodes[i].InnerText);
		}
	}

	public void Function_Next () {
		_ChooseLevel.SetActive (false);
		GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().PlayOneShot (GameObject.Find ("Sound(Clone)").GetComponent<Module_SoundMainCode> ()._buttonRightLeft);
		// Past the last page it wraps to 1. For example, with _totalPage 3, page 3 goes to 1.
		// _imagePage must hold at least _totalPage sprites.
		_numOfPage = _numOfPage + 1;
		if (_numOfPage == _totalPage+1)
			_numOfPage = 1;
		GameObject.Find ("Image_page").GetComponent<Image>().sprite = _imagePage [_numOfPage - 1];
		// Turning the group off and on again runs its children's disable and enable handlers
		// before the buttons are laid out again.
		_levelGroup.SetActive (false);
		_levelGroup.SetActive (true);
		Function_SetButtonLevel ();
	} 

	public void Function_Back () {
		_ChooseLevel.SetActive (false);
		GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().PlayOneShot (GameObject.Find ("Sound(Clone)").GetComponent<Module_SoundMainCode> ()._buttonRightLeft);
		// Going below page 1 wraps to _totalPage.
		_numOfPage = _numOfPage - 1;
		if (_numOfPage == 0)
			_numOfPage = _totalPage;
		GameObject.Find ("Image_page").GetComponent<Image>().sprite = _imagePage [_numOfPage - 1];
		_levelGroup.SetActive (false);
		_levelGroup.SetActive (true);
		Function_SetButtonLevel ();
	} 

	/// <summary>
	/// "Shop" plays the forward button sound. Any other scene name plays the back sound.
	/// </summary>
	public void Function_LoadScene (string _name) {
		if(_name == "Shop")
			GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().PlayOneShot (GameObject.Find ("Sound(Clone)").GetComponent<Module_SoundMainCode> ()._Button);
		else
			GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().PlayOneShot (GameObject.Find ("Sound(Clone)").GetComponent<Module_SoundMainCode> ()._Buttonback);
		Application.LoadLevel (_name);
	}
}
