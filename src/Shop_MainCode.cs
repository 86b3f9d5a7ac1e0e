/*
 * Runs the gun shop screen. Start parses the gun XML into the static Dic_GunInfo under keys such
 * as "price3", loads the coin balance and shows the equipped gun. The arrow, buy and scene
 * handlers then read that dictionary and the PlayerPrefs keys "gun", "coin" and "damua"+index, so
 * Start must run before any of them. Every sound is played through an object named "Sound(Clone)"
 * that carries Module_SoundMainCode, and a scene with no such object fails on the first click.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Xml;
public class Shop_MainCode : MonoBehaviour {

	public TextAsset _dataGunInfo;

	/// <summary>
	/// Static, so its entries outlive a scene reload. Keys are a field name followed by the gun
	/// index, for example "reload0" or "price8".
	/// </summary>
	public static Dictionary<string,string> Dic_GunInfo = new Dictionary<string, string> ();
	/// <summary>
	/// In-memory copy of the PlayerPrefs "coin" value. Every change to it is written back right
	/// away.
	/// </summary>
	public static int _coinUser = 0;

	/// <summary>
	/// All three arrays are indexed by gun number. _iconGun.Length sets the range the arrows cycle
	/// through, so the other two arrays and the XML need at least that many entries.
	/// </summary>
	public Sprite [] _iconGun = new Sprite[9],_iconGunForCus = new Sprite[9],_iconStar=new Sprite[9];
	/// <summary>
	/// Index of the gun on display. It can differ from the equipped gun stored under "gun" until
	/// Function_BuyGun equips it.
	/// </summary>
	int _numGun;

	public GameObject _showGun;
	public float _timePlay;

	public GameObject ScreenToBuyWeapon;

	/// <summary>
	/// _colorEquip tints the button both for buying and for "EQUIP ?". _colorEuiped marks the gun
	/// that is already equipped.
	/// </summary>
	public Color _colorEquip,_colorEuiped;

	/// <summary>
	/// Sprite of the equipped gun. It is set here and again when a gun is equipped.
	/// </summary>
	public static Sprite _iconGunToUse;

	void Start () {
		// Restores normal time flow in case an earlier scene left the game paused.
		try{Time.timeScale=1;}catch{}
	
		if(PlayerPrefs.GetInt("quangcao")==0){
			GoogleAdmobMainCode.Quangcao_Interstitial ();
		}

		// On a fresh install GetInt returns 0, so gun 0 is the default.
		_iconGunToUse = _iconGun [PlayerPrefs.GetInt ("gun")];

		// Dictionary.Add throws on a duplicate key, so entries left from a previous visit to this
		// scene are removed first.
		Dic_GunInfo.Clear ();

		Function_LoadCoin ();

		XmlDocument doc = new XmlDocument();
		doc.LoadXml (_dataGunInfo.text);
		XmlElement root = doc.DocumentElement;
		// Each child of the root is one gun. Its first six child nodes are read by position (name,
		// power, reload, capacity, stability, price), so their order matters and their tag names
		// do not.
		for (int i = 0; i <= root.ChildNodes.Count-1; i++) {
			XmlNode node = root.ChildNodes[i];
			
			// For i = 2 this adds "name2" through "price2".
			Dic_GunInfo.Add("name"+i.ToString(),node.ChildNodes[0].InnerText);
			Dic_GunInfo.Add("power"+i.ToString(),node.ChildNodes[1].InnerText);
			Dic_GunInfo.Add("reload"+i.ToString(),node.ChildNodes[2].InnerText);
			Dic_GunInfo.Add("capacity"+i.ToString(),node.ChildNodes[3].InnerText);
			Dic_GunInfo.Add("stability"+i.ToString(),node.ChildNodes[4].InnerText);
			Dic_GunInfo.Add("price"+i.ToString(),node.ChildNodes[5].InnerText);
		}

		// The shop opens on the equipped gun.
		_numGun = PlayerPrefs.GetInt ("gun");

		GameObject.Find ("Image_Gun").GetComponent<Image> ().sprite = _iconGun [_numGun];
		GameObject.Find ("Image_Focus").GetComponent<Image> ().sprite = _iconGunForCus [_numGun];
		GameObject.Find ("Image_Star").GetComponent<Image> ().sprite = _iconStar [_numGun];

		GameObject.Find ("Text_Name").GetComponent<Text> ().text = Dic_GunInfo ["name"+ _numGun.ToString()] ;
		GameObject.Find ("Text_Power").GetComponent<Text> ().text = "Power: " + Dic_GunInfo ["power"+ _numGun.ToString()] ;
		GameObject.Find ("Text_Reload").GetComponent<Text> ().text = "Reload: " + Dic_GunInfo ["reload"+ _numGun.ToString()] + "s";
		GameObject.Find ("Text_Capacity").GetComponent<Text> ().text = "Capacity: " + Dic_GunInfo ["capacity"+ _numGun.ToString()] ;
		GameObject.Find ("Text_Stability").GetComponent<Text> ().text = "Stability: " + Dic_GunInfo ["stability"+ _numGun.ToString()] ;
		// Default label for a gun that is not owned, for example "BUY 1200 $".
		GameObject.Find ("Button_Buy").GetComponentInChildren<Text> ().text = "BUY " + Dic_GunInfo ["price"+ _numGun.ToString()] + " $";

		if(PlayerPrefs.GetString("damua"+_numGun.ToString())=="yes")
		{
			GameObject.Find ("Button_Buy").GetComponentInChildren<Text> ().text = "EQUIP ?";
		}

		// A gun is owned when "damua"+index holds "yes". An owned gun that matches "gun" shows
		// "EQUIPPED", and any other owned gun shows "EQUIP ?". A gun that is not owned keeps the
		// BUY label.
		if (PlayerPrefs.GetString ("damua" + _numGun.ToString ()) == "yes") {
			if (_numGun == PlayerPrefs.GetInt ("gun")) 
			{
				GameObject.Find ("Button_Buy").GetComponentInChildren<Text> ().text = "EQUIPPED";
				GameObject.Find ("Button_Buy").GetComponent<Image> ().color = _colorEuiped;
			}
			else
			{
				GameObject.Find ("Button_Buy").GetComponentInChildren<Text> ().text = "EQUIP ?";
				GameObject.Find ("Button_Buy").GetComponent<Image> ().color = _colorEquip;
			}
		}
		else
		{
			GameObject.Find ("Button_Buy").GetComponent<Image> ().color = _colorEquip;
		}
	}

	/// <summary>
	/// Counts shop visits under "timeplay" and grants starting money once.
	/// </summary>
	void Function_LoadCoin()
	{
		_timePlay = PlayerPrefs.GetFloat ("timeplay");

		_coinUser = PlayerPrefs.GetInt ("coin");
		// Only a first visit has both values at 0. For example, 0 and 0 gives 5000 coins and saves
		// timeplay as 1. A later visit with 0 coins and timeplay 3 stays at 0.
		if (_timePlay == 0 && _coinUser==0) {
			_coinUser = 5000;
		}
		_timePlay += 1;
		PlayerPrefs.SetFloat ("timeplay", _timePlay);
		PlayerPrefs.SetInt ("coin", _coinUser);

		// Shows the balance as, for example, "5000 $".
		GameObject.Find ("Coin").GetComponentInChildren<Text> ().text = _coinUser + " $";

		PlayerPrefs.Save ();
	}

	//Khi nhấn nút qua phải
	public void Function_ShowGunNext()
	{
		GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().PlayOneShot (GameObject.Find ("Sound(Clone)").GetComponent<Module_SoundMainCode>()._buttonRightLeft);

		_numGun += 1;
		// Wraps forward: with nine icons, index 8 moves to 9 and is reset to 0.
		if (_numGun == _iconGun.Length) {
			_numGun = 0;
		}
		// Turning the object off and on again re-runs whatever its components do on enable each
		// time the gun changes.
		_showGun.SetActive (false);
		_showGun.SetActive (true);

		GameObject.Find ("Image_Gun").GetComponent<Image> ().sprite = _iconGun [_numGun];
		GameObject.Find ("Image_Focus").GetComponent<Image> ().sprite = _iconGunForCus [_numGun];
		GameObject.Find ("Image_Star").GetComponent<Image> ().sprite = _iconStar [_numGun];

		GameObject.Find ("Text_Name").GetComponent<Text> ().text = Dic_GunInfo ["name"+ _numGun.ToString()] ;
		GameObject.Find ("Text_Power").GetComponent<Text> ().text = "Power: " + Dic_GunInfo ["power"+ _numGun.ToString()] ;
		GameObject.Find ("Text_Reload").GetComponent<Text> ().text = "Reload: " + Dic_GunInfo ["reload"+ _numGun.ToString()] + "s";
		GameObject.Find ("Text_Capacity").GetComponent<Text> ().text = "Capacity: " + Dic_GunInfo ["capacity"+ _numGun.ToString()] ;
		GameObject.Find ("Text_Stability").GetComponent<Text> ().text = "Stability: " + Dic_GunInfo ["stability"+ _numGun.ToString()] ;
		GameObject.Find ("Button_Buy").GetComponentInChildren<Text> ().text = "BUY " + Dic_GunInfo ["price"+ _numGun.ToString()] + " $";

		if(PlayerPrefs.GetString("damua"+_numGun.ToString())=="yes")
		{
			GameObject.Find ("Button_Buy").GetComponentInChildren<Text> ().text = "EQUIP ?";
		}

		if (PlayerPrefs.GetString ("damua" + _numGun.ToString ()) == "yes") {
			if (_numGun == PlayerPrefs.GetInt ("gun")) 
			{
				GameObject.Find ("Button_Buy").GetComponentInChildren<Text> ().text = "EQUIPPED";
				GameObject.Find ("Button_Buy").GetComponent<Image> ().color = _colorEuiped;
			}
			else
			{
				GameObject.Find ("Button_Buy").GetComponentInChildren<Text> ().text = "EQUIP ?";
				GameObject.Find ("Button_Buy").GetComponent<Image> ().color = _colorEquip;
			}
		}
		else
		{
			GameObject.Find ("Button_Buy").GetComponent<Image> ().color = _colorEquip;
		}
	}

	//Khi nhấn nút qua trái
	public void Function_ShowGunBack()
	{
		GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().PlayOneShot (GameObject.Find ("Sound(Clone)").GetComponent<Module_SoundMainCode>()._buttonRightLeft);

		_numGun -= 1;
		// Wraps backward: index 0 moves to -1 and becomes Length-1, which is 8 with nine icons.
		if (_numGun == -1) {
			_numGun = _iconGun.Length-1;
		}
		_showGun.SetActive (false);
		_showGun.SetActive (true);

		GameObject.Find ("Image_Gun").GetComponent<Image> ().sprite = _iconGun [_numGun];
		GameObject.Find ("Image_Focus").GetComponent<Image> ().sprite = _iconGunForCus [_numGun];
		GameObject.Find ("Image_Star").GetComponent<Image> ().sprite = _iconStar [_numGun];

		GameObject.Find ("Text_Name").GetComponent<Text> ().text = Dic_GunInfo ["name"+ _numGun.ToString()] ;
		GameObject.Find ("Text_Power").GetComponent<Text> ().text = "Power: " + Dic_GunInfo ["power"+ _numGun.ToString()] ;
		GameObject.Find ("Text_Reload").GetComponent<Text> ().text = "Reload: " + Dic_GunInfo ["reload"+ _numGun.ToString()] + "s";
		GameObject.Find ("Text_Capacity").GetComponent<Text> ().text = "Capacity: " + Dic_GunInfo ["capacity"+ _numGun.ToString()] ;
		GameObject.Find ("Text_Stability").GetComponent<Text> ().text = "Stability: " + Dic_GunInfo ["stability"+ _numGun.ToString()] ;
		GameObject.Find ("Button_Buy").GetComponentInChildren<Text> ().text = "BUY " + Dic_GunInfo ["price"+ _numGun.ToString()] + " $";

		if(PlayerPrefs.GetString("damua"+_numGun.ToString())=="yes")
		{
			GameObject.Find ("Button_Buy").GetComponentInChildren<Text> ().text = "EQUIP ?";
		}

		if (PlayerPrefs.GetString ("damua" + _numGun.ToString ()) == "yes") {
			if (_numGun == PlayerPrefs.GetInt ("gun")) 
			{
				GameObject.Find ("Button_Buy").GetComponentInChildren<Text> ().text = "EQUIPPED";
				GameObject.Find ("Button_Buy").GetComponent<Image> ().color = _colorEuiped;
			}
			else
			{
				GameObject.Find ("Button_Buy").GetComponentInChildren<Text> ().text = "EQUIP ?";
				GameObject.Find ("Button_Buy").GetComponent<Image> ().color = _colorEquip;
			}
		}
		else
		{
			GameObject.Find ("Button_Buy").GetComponent<Image> ().color = _colorEquip;
		}
	}
	//Khi nhấn nút button_back trở về MainMenu
	//Khi nhấn button_start chuyển qua màn hình chọn level
	public void Function_LoadScene(string _name)
	{
		// Names other than these two do nothing.
		if (_name == "LevelSelection") {
			GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().PlayOneShot (GameObject.Find ("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Buttonback);
			Application.LoadLevel (_name);
		} else if (_name == "Gameplay") {
			// GetString returns an empty string until Function_BuyGun stores this key on a
			// purchase. Until then, Gameplay is blocked and the buy prompt opens instead.
			if(PlayerPrefs.GetString("damuasunglandau")==string.Empty)
			{
				GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().PlayOneShot (GameObject.Find ("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Buttonback);
				ScreenToBuyWeapon.SetActive(true);
			}
			else
			{
				// The second argument plays the clip at 0.4 of full volume.
				GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().PlayOneShot (GameObject.Find ("Sound(Clone)").GetComponent<Module_SoundMainCode>()._starGameplay,0.4f);
				Application.LoadLevel (_name);
			}
		}
	}

	//mua mới,trang bị hoặc đang mang súng
	public void Function_BuyGun()
	{//da mua roi
		// An owned gun is equipped: its index is saved under "gun" and the button switches to the
		// equipped state.
		if (PlayerPrefs.GetString ("damua" + _numGun.ToString ()) == "yes") {
			// Stop cuts off any clip still playing on the shared source before the equip sound
			// starts.
			GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().PlayOneShot (GameObject.Find ("Sound(Clone)").GetComponent<Module_SoundMainCode>()._sungmay,0.6f);

			PlayerPrefs.SetInt ("gun", _numGun);
			PlayerPrefs.Save ();

			GameObject.Find ("Button_Buy").GetComponentInChildren<Text> ().text = "EQUIPPED";
			GameObject.Find ("Button_Buy").GetComponent<Image> ().color = _colorEuiped;

			//update lại hình ảnh icon súng bên gameplay
			_iconGunToUse = _iconGun [PlayerPrefs.GetInt ("gun")];
		} 
		else 
		{
			// int.Parse throws if the XML price is not a whole number. The player needs at least
			// the price, so an exact balance is enough.
			if (_coinUser >= int.Parse (Dic_GunInfo ["price"+ _numGun.ToString()])) 
			{
				// Any successful purchase unlocks the Gameplay path in Function_LoadScene.
				PlayerPrefs.SetString("damuasunglandau","roi");
				PlayerPrefs.Save();

				GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().PlayOneShot (GameObject.Find ("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Button);

				// Example: 5000 coins and a price of 1200 leave 3800, which is saved under "coin"
				// just below.
				_coinUser -= int.Parse (Dic_GunInfo ["price"+ _numGun.ToString()]);

				PlayerPrefs.SetString ("damua" + _numGun.ToString (), "yes");
				PlayerPrefs.SetInt ("coin", _coinUser);
				PlayerPrefs.Save ();

				// Buying does not equip the gun. The button offers "EQUIP ?" and its color stays
				// _colorEquip, so a second press equips it.
				GameObject.Find ("Button_Buy").GetComponentInChildren<Text> ().text = "EQUIP ?";
				GameObject.Find ("Coin").GetComponentInChildren<Text> ().text = _coinUser + " $";
			} 
			else 
			{
				// Without enough coins, the money request panel opens and no PlayerPrefs are
				// changed.
				Function_OpenScreen (_screenRequiestMoney);
				GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().PlayOneShot (GameObject.Find ("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Button);
			}
		}
	}

	public GameObject _screenRequiestMoney;

	/// <summary>
	/// Public so UI button events can pass in the panel to show. The click sound replaces anything
	/// playing on the shared source.
	/// </summary>
	public void Function_OpenScreen(GameObject _screen)
	{
		_screen.SetActive(true);

		GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().PlayOneShot (GameObject.Find ("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Button);
	}

	/// <summary>
	/// Plays the back sound before hiding the given panel.
	/// </summary>
	public void Function_CloseScreen(GameObject _screen)
	{
		GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("Sound(Clone)").GetComponent<AudioSource> ().PlayOneShot (GameObject.Find ("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Buttonback);

		_screen.SetActive(false);
	}
}
