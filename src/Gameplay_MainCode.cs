/*
 * Runs one gameplay scene. Start counts scene loads to decide when to show an interstitial, picks
 * a background, and loads the chosen gun's sight, name, magazine size and reload time from
 * Shop_MainCode.Dic_GunInfo. It then hides the bullet icons the gun does not use. UI buttons call
 * the movement handlers, which set static flags on Control_Gun, and Function_Shot, which spends
 * one round. Update runs Function_Reload every frame, so an empty magazine refills after the gun's
 * reload time. Win and lose store coins in PlayerPrefs, and a win also writes a star rating into
 * the level XML file before the results panel opens.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.Xml;
public class Gameplay_MainCode:MonoBehaviour
{
	#region fire gun
	public GameObject _fireGun;
	#endregion

	#region bullets
	/// <summary>
	/// Rounds left in the magazine. Start replaces the default with the gun's capacity, each shot
	/// subtracts one, and reaching zero starts the timed reload in Function_Reload.
	/// </summary>
	int _Sodan=5;
	/// <summary>
	/// Bullet icons in HUD order, read by index 0 to 14. Function_GetBullet disables every entry
	/// past the gun's capacity.
	/// </summary>
	public GameObject[] _bulletGroup=new GameObject[15];

	/// <summary>
	/// The field is static, so it keeps its value across scene reloads; Start clears it. While it
	/// is true, Function_Shot does nothing.
	/// </summary>
	public static bool _Lose=false;

	/// <summary>
	/// Static count of gameplay scene loads, cycling from 0 to 4 across scenes. See Start for how
	/// it gates the interstitial.
	/// </summary>
	public static int _quangcao=0;

	/// <summary>
	/// Full magazine size, copied from _Sodan in Function_GetBullet. It is used to refill the
	/// magazine and to turn the remaining count into an icon name.
	/// </summary>
	float _maxDan;
	#endregion

	#region Reload bullets bullets
	/// <summary>
	/// The reload duration the countdown is reset to after each refill. _thoigianReload is the
	/// running countdown that Function_Reload lowers.
	/// </summary>
	float _SetthoigianReload=2;
	float _thoigianReload=2f;
	#endregion

	#region change color image bullets
	public Sprite _bulletOn;
	public Sprite _bulletOff;
	public Color _BulletOffColorOn;
	public Color _BulletOffColorOff;
	#endregion

	#region screen ui
	public GameObject _screenPause;
	public GameObject _screenWin;
	public GameObject _screenLose;
	public float star;
	public GameObject _screenTheEndGame;
	#endregion
	void Start()
	{
		// The counter is checked before it is raised. Starting from 0, loads one to four lift it
		// to 4, and the fifth load sees 4, shows the ad and wraps the counter to 0. The ad is
		// skipped while the "quangcao" pref is nonzero.
		if(_quangcao==4&&PlayerPrefs.GetInt("quangcao")==0)
		{
			GoogleAdmobMainCode.Quangcao_Interstitial();
		}
		_quangcao++;
		if(_quangcao==5)
		{
			_quangcao=0;
		}

		// Cleared here because the static flag still holds the previous round's value.
		_Lose=false ;
		// Random.Range with int bounds excludes the upper bound, so this picks BG1 to BG5.
		GameObject.Find("BG").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Background/BG"+UnityEngine.Random.Range(1,6));
		#region lay icon
		GameObject.Find("Image_IconGun").GetComponent<Image>().sprite=Shop_MainCode._iconGunToUse;
		#endregion
		#region load focus,nameGun
		// Sight sprites are numbered from 1, while the "gun" pref index starts at 0.
		GameObject.Find("Focus").GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("Art/tam ngam"+(PlayerPrefs.GetInt("gun")+1));
		Debug.Log("lala"+PlayerPrefs.GetInt("gun"));
		GameObject.Find("Text_NameGun").GetComponent<Text>().text=Shop_MainCode.Dic_GunInfo["name"+PlayerPrefs.GetInt("gun")];

		#endregion
		// Capacity and reload time must be set before Function_GetBullet runs, because it copies
		// _Sodan into _maxDan.
		_Sodan=int.Parse(Shop_MainCode.Dic_GunInfo["capacity"+PlayerPrefs.GetInt("gun")]);
		_SetthoigianReload=_thoigianReload=float.Parse(Shop_MainCode.Dic_GunInfo["reload"+PlayerPrefs.GetInt("gun")]);
		Function_GetBullet();
		//add soundtrack bg
		GameObject.Find("Music(Clone)").GetComponent<Module_SoundMainCode>().Function_PlaySoundtrack();
	}
	void Update()
	{
		Function_Reload();
	}

	#region control move shotgun
	/// <summary>
	/// Each _on handler resets the gun's current speed to its base _setSpeed and raises a static
	/// direction flag that Control_Gun reads. The matching _off handler only clears its own flag,
	/// so holding two buttons leaves two flags set.
	/// </summary>
	public void Function_ControlMoveLeft_on()
	{
		GameObject.Find("Gun").GetComponent<Control_Gun>()._speed=GameObject.Find("Gun").GetComponent<Control_Gun>()._setSpeed;//tang speed khi toi thieu 1 nut  
		Control_Gun._moveLeft=true;
	}
	public void Function_ControlMoveLeft_off()
	{
		Control_Gun._moveLeft=false;
	}
	public void Function_ControlMoveRight_on()
	{
		GameObject.Find("Gun").GetComponent<Control_Gun>()._speed=GameObject.Find("Gun").GetComponent<Control_Gun>()._setSpeed;
		Control_Gun._moveRight=true;
	}
	public void Function_ControlMoveRight_off()
	{
		Control_Gun._moveRight=false;
	}
	public void Function_ControlMoveUp_on()
	{
		GameObject.Find("Gun").GetComponent<Control_Gun>()._speed=GameObject.Find("Gun").GetComponent<Control_Gun>()._setSpeed;

		Control_Gun._moveUp=true;
	}
	public void Function_ControlMoveUp_off()
	{
		Control_Gun._moveUp=false;
	}
	public void Function_ControlMoveDown_on()
	{
		GameObject.Find("Gun").GetComponent<Control_Gun>()._speed=GameObject.Find("Gun").GetComponent<Control_Gun>()._setSpeed;

		Control_Gun._moveDown=true;
	}
	public void Function_ControlMoveDown_off()
	{
		Control_Gun._moveDown=false;
	}
	#endregion

	//get & shot bullets
	#region Bullets
	void Function_GetBullet()
	{
		// The loop hides icons numbered above the capacity. For example, capacity 5 disables
		// _bulletGroup[5] through [14] and leaves Bullet_1 to Bullet_5 visible.
		_maxDan=_Sodan;
		for(int i=1;i<=15;i++)
		{
			if(i>_Sodan)
			{
				_bulletGroup[i-1].SetActive(false);
			}
		}
	}
	/// <summary>
	/// Fires one round if any remain; otherwise it plays the empty-gun sound.
	/// </summary>
	public void Function_Shot()
	{
		if(!_Lose)
		{
			#region Change color bullet when shot
			if(_Sodan>0)
			{
				try{
					// Icons grey out from the left. With _maxDan at 5, the first shot (_Sodan 5)
					// greys Bullet_1 and the last shot (_Sodan 1) greys Bullet_5. The try swallows
					// the case where the icon is not found, since GameObject.Find skips inactive
					// objects.
					GameObject.Find("Bullet_"+(_maxDan+1-_Sodan)).GetComponent<Image>().sprite=_bulletOff;
					GameObject.Find("Bullet_"+(_maxDan+1-_Sodan)).GetComponent<Image>().color=_BulletOffColorOff;
				}catch{}
			}
			#endregion

			#region Condition Check Sodan
			if(_Sodan>0)
			{
				// Enabling the collider on "Shot" lets triggers such as Headshot, which match that
				// object name, react to this shot.
				Instantiate(_fireGun,GameObject.Find("Shot").transform.position,Quaternion.identity);//shot dan
				GameObject.Find("Shot").GetComponent<CircleCollider2D>().enabled=true;//bật lại collider 2D main event
				GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._soundGun[PlayerPrefs.GetInt("gun")]);
				//shake bắn súng
				switch(PlayerPrefs.GetInt("gun"))
				{
				// Shake strength falls as the gun index rises. Indexes above 8 match no case and
				// get no shake.
				case 0:
					GameObject.Find("Gun").GetComponent<Module_Shake>().Function_Shake_level(1.30f);
					break;
				case 1:
					GameObject.Find("Gun").GetComponent<Module_Shake>().Function_Shake_level(0.9f);
					break;
				case 2:
					GameObject.Find("Gun").GetComponent<Module_Shake>().Function_Shake_level(0.7f);
					break;
				case 3:
					GameObject.Find("Gun").GetComponent<Module_Shake>().Function_Shake_level(0.65f);
					break;
				case 4:
					GameObject.Find("Gun").GetComponent<Module_Shake>().Function_Shake_level(0.6f);
					break;
				case 5:
					GameObject.Find("Gun").GetComponent<Module_Shake>().Function_Shake_level(0.55f);
					break;
				case 6:
					GameObject.Find("Gun").GetComponent<Module_Shake>().Function_Shake_level(0.5f);
					break;
				case 7:
					GameObject.Find("Gun").GetComponent<Module_Shake>().Function_Shake_level(0.45f);
					break;
				case 8:
					GameObject.Find("Gun").GetComponent<Module_Shake>().Function_Shake_level(0.4f);
					break;
				}
				// The round is spent only after the effects, so the icon index above used the
				// pre-shot count.
				_Sodan=_Sodan-1;
			}
			else
			{
				// Stopping the source first cuts off any sound still playing before the empty-gun
				// clip starts.
				GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().Stop();
				GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>().reloadgun);

			}
			#endregion
		}
	}
	#endregion

	//reload bullets
	#region Reload bullets
	void Function_Reload()
	{
		// Called every frame from Update. The countdown only moves while the magazine is empty,
		// and it uses scaled delta time, so it halts while paused. With a reload time of 2, the
		// timer reaches 0 after about 2 seconds of empty play, resets to 2, and _Sodan returns to
		// _maxDan.
		if(_Sodan==0)
		{
			_thoigianReload=_thoigianReload-Time.deltaTime;
			if(_thoigianReload<=0)
			{
				GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>().reload2);
				_thoigianReload=_SetthoigianReload;
				_Sodan=(int)_maxDan;
				// Restores both the sprite and the color of every icon up to the refilled count.
				for(int i=1;i<=_Sodan;i++)
				{
					GameObject.Find("Bullet_"+(i)).GetComponent<Image>().sprite=_bulletOn;
					GameObject.Find("Bullet_"+(i)).GetComponent<Image>().color=_BulletOffColorOn;
				}
			}
		}
	}
	/// <summary>
	/// Manual reload. If the magazine is not full, this empties it so Function_Reload starts the
	/// timed refill on the next frame. With a full magazine, only the sound plays.
	/// </summary>
	public void Function_ReSet()
	{
		GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>().reload1);
		//check if it is full bullet
		if(_Sodan!=_maxDan)
		{
			_Sodan=0;
			for(int i=1;i<=_maxDan;i++)
			{
				GameObject.Find("Bullet_"+(i)).GetComponent<Image>().sprite=_bulletOff;
			}
		}
	}
	#endregion

	//BUTTON UI
	#region button screen
	public void Function__ShowScreenPause()
	{
		GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Button);

		_screenPause.SetActive(true);
		// The pause panel's labels are rebuilt from the current mute flags of the two AudioSources
		// each time the panel opens.
		Function_CheckSound();
		// A time scale of 0 stops the scaled-time reload countdown. Function_CloseScrene restores
		// it when the pause panel closes.
		Time.timeScale=0;
	}
	void Function_CheckSound()
	{
		if(GameObject.Find("Music(Clone)").GetComponent<AudioSource>().mute==true)
		{
			GameObject.Find("Button_Music").GetComponentInChildren<Text>().text="MUSIC:    OFF";
			GameObject.Find("Button_Music").GetComponentInChildren<Text>().color=new Color(0.5f,0.5f,0.5f,1);
		}
		else
		{
			GameObject.Find("Button_Music").GetComponentInChildren<Text>().text="MUSIC:    ON";
			GameObject.Find("Button_Music").GetComponentInChildren<Text>().color=new Color(1,1,1,1);
		}
		if(GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().mute==true)
		{
			GameObject.Find("Button_Sound").GetComponentInChildren<Text>().text="SOUND:    OFF";
			GameObject.Find("Button_Sound").GetComponentInChildren<Text>().color=new Color(0.5f,0.5f,0.5f,1);

		}
		else
		{
			GameObject.Find("Button_Sound").GetComponentInChildren<Text>().text="SOUND:    ON";
			GameObject.Find("Button_Sound").GetComponentInChildren<Text>().color=new Color(1,1,1,1);
		}
	}
	/// <summary>
	/// Coins and the star rating are saved at once, and the panel appears 2 seconds later. Invoke
	/// runs on scaled time, so a pause in between delays it.
	/// </summary>
	public void Function__ShowScreenWin()
	{
		PlayerPrefs.SetInt("coin",Shop_MainCode._coinUser);
		Function_SavePass();
		Invoke("Function_Win",2);
	}
	public void Function_Win()
	{
		_screenWin.SetActive(true);
		GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._gameWin);
		// The win panel copies the HUD texts for level, kills, headshots and coins instead of
		// recounting them.
		GameObject.Find("Win_Text_Level").GetComponent<Text>().text=GameObject.Find("Text_Level").GetComponent<Text>().text;
		GameObject.Find("Win_Image_skull").GetComponentInChildren<Text>().text=GameObject.Find("Image_skull").GetComponentInChildren<Text>().text;
		GameObject.Find("Win_Image_skullHeadShot").GetComponentInChildren<Text>().text=GameObject.Find("Image_skullHeadShot").GetComponentInChildren<Text>().text;
		GameObject.Find("Win_Image_Coin").GetComponentInChildren<Text>().text=GameObject.Find("Image_Coin").GetComponentInChildren<Text>().text;
		// The medal count comes from the headshot ratio: more than half gives three, under a fifth
		// gives one, and anything else gives two. With 10 kills, 6 headshots earn three medals, 1
		// earns one, and 2 to 5 earn two.
		if(Control_Gun._numHeadShot>Control_Gun._numZombieDie*0.5f)
		{
			GameObject.Find("Image_Madel_1").GetComponent<Image>().color=new Color(1,1,1,1);
			GameObject.Find("Image_Madel_2").GetComponent<Image>().color=new Color(1,1,1,1);
			GameObject.Find("Image_Madel_3").GetComponent<Image>().color=new Color(1,1,1,1);
		}
		else if(Control_Gun._numHeadShot<Control_Gun._numZombieDie*0.2f)
		{
			GameObject.Find("Image_Madel_1").GetComponent<Image>().color=new Color(1,1,1,1);
		}
		else{
			GameObject.Find("Image_Madel_1").GetComponent<Image>().color=new Color(1,1,1,1);
			GameObject.Find("Image_Madel_2").GetComponent<Image>().color=new Color(1,1,1,1);
		}

	}
	/// <summary>
	/// Uses the same thresholds as Function_Win. The root's child nodes are indexed by level id
	/// minus one, so level 1 is child 0, and the node's text holds the star count. Math.Max keeps a
	/// better earlier rating, so a replay never lowers it. XmlResolver is null so loading does not
	/// resolve external resources.
	/// </summary>
	void Function_SavePass()
	{
		XmlDocument _xmldoc =new XmlDocument();
		_xmldoc.XmlResolver=null;
		_xmldoc.Load(Module_Path._pathLevelPath);
		XmlElement rootNode=_xmldoc.DocumentElement;
		XmlNode nodeChoiseIndex=rootNode.ChildNodes[LevelSelection_maincode.ID_LevelGameplay-1];
		if(Control_Gun._numHeadShot>Control_Gun._numZombieDie*0.5f)
		{
			nodeChoiseIndex.InnerText="3";
			_xmldoc.Save(Module_Path._pathLevelPath);
			
		}
		else if(Control_Gun._numHeadShot<Control_Gun._numZombieDie*0.2f)
		{
			nodeChoiseIndex.InnerText=Math.Max(int.Parse(nodeChoiseIndex.InnerText),1).ToString();
			_xmldoc.Save(Module_Path._pathLevelPath);
			
		}
		else{
			nodeChoiseIndex.InnerText=Math.Max(int.Parse(nodeChoiseIndex.InnerText),2).ToString();
			_xmldoc.Save(Module_Path._pathLevelPath);

		}
	}
	/// <summary>
	/// Unlike a win, this writes no rating, and the panel appears immediately.
	/// </summary>
	public void Function__ShowScreenLose()
	{
		PlayerPrefs.SetInt("coin",Shop_MainCode._coinUser);
		_screenLose.SetActive(true);
		try{
		Destroy(GameObject.Find("Image_alarm_Right"));
		Destroy(GameObject.Find("Image_alarm_Left"));
		}catch{}
	}
	#endregion

	#region function button screen
	/// <summary>
	/// Only the pause panel changes the time scale, so closing any other panel leaves timeScale as
	/// it is.
	/// </summary>
	public void Function_CloseScrene(GameObject _screen)
	{
		GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Buttonback);

		_screen.SetActive(false);
		if(_screen==_screenPause)
		{
			Time.timeScale=1;
		}
	}
	public void Function_LoadScene(String _name)
	{
		GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Button);

		Application.LoadLevel(_name);
	}
	public void Function_NextLevel(String _name)
	{
		GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Button);
		// The static level id is raised before the check. Finishing level 72 makes it 73, which
		// shows the end-game panel instead of loading a scene.
		LevelSelection_maincode.ID_LevelGameplay++;
		if (LevelSelection_maincode.ID_LevelGameplay==73)
		{
			_screenTheEndGame.SetActive(true);
		}
		else{
			Application.LoadLevel(_name);
		}

	}
	public void MusicMenu()
	{
		GameObject.Find("Music(Clone)").GetComponent<Module_SoundMainCode>().Function_PlaySoundtrackMenu();
	}
	#region sound
	/// <summary>
	/// Toggles the music source's mute flag and its button label. The click plays through the
	/// effects source: the button sound when unmuting, the back sound when muting.
	/// </summary>
	public void Function_ControlMusic()
	{
		if(GameObject.Find("Music(Clone)").GetComponent<AudioSource>().mute==true)
		{
			GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Button);
			
			GameObject.Find("Music(Clone)").GetComponent<AudioSource>().mute=false;
			GameObject.Find("Button_Music").GetComponentInChildren<Text>().text="MUSIC:    ON";
			GameObject.Find("Button_Music").GetComponentInChildren<Text>().color=new Color(1,1,1,1);
		}
		else
		{
			GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Buttonback);

			GameObject.Find("Music(Clone)").GetComponent<AudioSource>().mute=true;
			GameObject.Find("Button_Music").GetComponentInChildren<Text>().text="MUSIC:    OFF";
			GameObject.Find("Button_Music").GetComponentInChildren<Text>().color=new Color(0.5f,0.5f,0.5f,1);
		}
	}
	/// <summary>
	/// The same toggle, applied to the effects source that also plays the clicks.
	/// </summary>
	public void Function_ControlSound()
	{
		
		if(GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().mute==true)
		{
			GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Button);
			
			GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().mute=false; 
			GameObject.Find("Button_Sound").GetComponentInChildren<Text>().text="SOUND:    ON";
			GameObject.Find("Button_Sound").GetComponentInChildren<Text>().color=new Color(1,1,1,1);
			
		}
		else
		{
			GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Buttonback);
			
			GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().mute=true;
			GameObject.Find("Button_Sound").GetComponentInChildren<Text>().text="SOUND:    OFF";
			GameObject.Find("Button_Sound").GetComponentInChildren<Text>().color=new Color(0.5f,0.5f,0.5f,1);
		}
		
	}
	#endregion
	#endregion

}
