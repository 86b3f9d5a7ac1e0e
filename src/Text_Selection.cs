/*
 * Scales the two selection labels to the screen height.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_Selection : MonoBehaviour {

	public Text _text1,_text2;

	void Start () {
		_text1.fontSize = Screen.height / 22;
		_text2.fontSize = Screen.height / 26;
	}
}
