/*
 * Sets option-screen label sizes from screen height using integer division, so fractions are
 * dropped.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_Option : MonoBehaviour {
	public Text _text1,_text2,_text3,_text4,_text5,Info1,Info2,Info3,Info4,Lost1,Lost2,Lost3;

	
	void Start () {
		// At 720 pixels tall, height/22 gives 32 and height/40 below gives 18.
		_text1.fontSize = Screen.height / 22;
		_text2.fontSize = Screen.height / 22;
		_text3.fontSize = Screen.height / 22;
		_text4.fontSize = Screen.height / 22;
		_text5.fontSize = Screen.height / 22;


		Info1.fontSize = Screen.height / 30;
		Info2.fontSize = Screen.height / 30;
		Info3.fontSize = Screen.height / 40;
		Info4.fontSize = Screen.height / 22;

		Lost1.fontSize = Screen.height/22;
		Lost2.fontSize = Screen.height/22;
		Lost3.fontSize = Screen.height/22;

	}

}
