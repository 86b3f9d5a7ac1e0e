/*
 * Sizes the menu's six labels as whole-number fractions of the screen height, so text scales with
 * resolution.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_Menu : MonoBehaviour {

	public Text _text1,_text2,_text3,_text4,_text5,_text6;

	void Start () {
		_text1.fontSize = Screen.height / 10;
		_text2.fontSize = Screen.height / 22;
		_text3.fontSize = Screen.height / 25;
		_text4.fontSize = Screen.height / 32;
		_text5.fontSize = Screen.height / 32;
		_text6.fontSize = Screen.height / 32;
	}

}
