/*
 * Sets every shop label's font size from the screen height once, at Start. The labels are grouped
 * as headers, stat lines, request-money text, buy-panel text and two more. A smaller divisor gives
 * larger text.
 */
using UnityEngine;
using UnityEngine.UI;



public class Text_Shop : MonoBehaviour {

	public Text _text1,_text2,_text3,_text4,_text5,_text6,_text7,_text8,_text9;
	public Text _reText1,_reText2,_reText3,_buyText1,_buyText2,_buyText3,_buyText4,_buyText5,_buyText6,_buyText7,_buyText8,_Cb1,_Cb2;

	void Start () {
		_text1.fontSize = Screen.height / 25;
		_text2.fontSize = Screen.height / 18;
		_text3.fontSize = Screen.height / 22;
		_text4.fontSize = Screen.height / 28;
		_text5.fontSize = Screen.height / 28;
		_text6.fontSize = Screen.height / 28;
		_text7.fontSize = Screen.height / 28;

		// At 1080 pixels tall this label gets 72, while height/28 above gives 38 after truncation.
		_text8.fontSize = Screen.height / 15;
		_text9.fontSize = Screen.height / 18;

		_reText1.fontSize = Screen.height / 20;
		_reText2.fontSize = Screen.height / 22;
		_reText3.fontSize = Screen.height / 22;

		_buyText1.fontSize = Screen.height / 20;
		_buyText2.fontSize = Screen.height / 22;
		_buyText3.fontSize = Screen.height / 22;
		_buyText4.fontSize = Screen.height / 22;
		_buyText5.fontSize = Screen.height / 22;
		_buyText6.fontSize = Screen.height / 22;
		_buyText7.fontSize = Screen.height / 22;
		_buyText8.fontSize = Screen.height / 22;

		_Cb1.fontSize = Screen.height / 18;
		_Cb2.fontSize = Screen.height / 22;
	}
}
