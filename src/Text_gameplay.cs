/*
 * Sizes all gameplay HUD and panel labels once, at Start, as fractions of screen height. The
 * pause, win, lose and end-game groups each use height/10 for their first label, so those titles
 * match. The rest use divisors from 18 to 30.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_gameplay : MonoBehaviour {

	public Text _text1,_text2,_sText1,_sText2,_sText3,_sText4;
	public Text _nameGun,_pause1,_pause2,_pause3,_pause4,_pause5,_pause6,_win1,_win2,_win3,_win4,_win5,_win6,_win7,_win8,_lose1,_lose2,_lose3,_lose4;
	public Text _end1,_end2,_end3,_end4,_end5;

	void Start () {
		_text1.fontSize = Screen.height / 20;
		_text2.fontSize = Screen.height / 30;

		_sText1.fontSize = Screen.height / 25;
		_sText2.fontSize = Screen.height / 28;
		_sText3.fontSize = Screen.height / 28;
		_sText4.fontSize = Screen.height / 28;

		_nameGun.fontSize = Screen.height / 18;


		//pause
		_pause1.fontSize = Screen.height / 10;
		_pause2.fontSize = Screen.height / 22;
		_pause3.fontSize = Screen.height / 22;
		_pause4.fontSize = Screen.height / 22;
		_pause5.fontSize = Screen.height / 30;
		_pause6.fontSize = Screen.height / 30;

		//win
		_win1.fontSize = Screen.height / 10;
		_win2.fontSize = Screen.height / 20;
		_win3.fontSize = Screen.height / 25;
		_win4.fontSize = Screen.height / 25;
		_win5.fontSize = Screen.height / 25;
		_win6.fontSize = Screen.height / 22;
		_win7.fontSize = Screen.height / 22;
		_win8.fontSize = Screen.height / 22;
		//lose
		_lose1.fontSize = Screen.height / 10;
		_lose2.fontSize = Screen.height / 22;
		_lose3.fontSize = Screen.height / 22;
		_lose4.fontSize = Screen.height / 22;

		//end_game
		_end1.fontSize = Screen.height/10;
		_end2.fontSize = Screen.height/25;
		_end3.fontSize = Screen.height/30;
		_end4.fontSize = Screen.height/22;
		_end5.fontSize = Screen.height/22;
	}
}
