/*
 * Moves the aiming gun from static direction flags set elsewhere, scrolls the background the
 * opposite way, and keeps the gun inside a fixed box. Each frame it also expires the shot
 * collider. Once the game is lost, it pulls the gun back to the house and schedules the house
 * going dark and then the lose screen. Start resets the static kill counters and fills the HUD
 * texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Control_Gun : MonoBehaviour {
	/// <summary>
	/// If several flags are true, left takes priority over right, then up, then down.
	/// </summary>
	public static bool _moveLeft = false;
	public static bool _moveRight = false;
	public static bool _moveUp = false;
	public static bool _moveDown = false;
	/// <summary>
	/// Grows by 2 per second while any direction is held and is kept when switching direction, so
	/// holding accelerates the gun.
	/// </summary>
	public float _speed = 0;
	public float _setSpeed;
	public float _timeLifeShot = 0.02f;
	/// <summary>
	/// _offLamd is a one-frame trigger that schedules the lose sequence; _offLamdDone keeps it from
	/// being raised again.
	/// </summary>
	private bool _offLamd = false;
	private bool _offLamdDone = false;
	public static int _numHeadShot = 0;
	public static int _numZombieDie = 0;
	public Sprite _offHouse;
	public GameObject _ghost;
	public bool _allowSoundBreaking = true;

	void Start () 
	{
		try
		{
			Time.timeScale = 1;
		}catch
		{
			
		}
		_numHeadShot = 0;
		_numZombieDie = 0;
		gameObject.transform.position = GameObject.Find("House").transform.position;
		// Gameplay_LoadData fills _totalZombieOnLevel in its Awake, which runs before this Start,
		// so the text reads, for example, 0/12 for a twelve-zombie level.
		GameObject.Find("Image_skull").GetComponentInChildren<Text>().text = _numZombieDie.ToString()+"/"+GameObject.Find("Code").GetComponent<Gameplay_LoadData>()._totalZombieOnLevel;
		GameObject.Find("Image_skullHeadShot").GetComponentInChildren<Text>().text = _numHeadShot.ToString();
		GameObject.Find("Image_Coin").GetComponentInChildren<Text>().text = Shop_MainCode._coinUser.ToString();
		GameObject.Find("Text_Level").GetComponent<Text>().text ="LEVEL "+ LevelSelection_maincode.ID_LevelGameplay;
	}

	void Function_ControlGun()
	{
		if(gameObject.transform.position.x<40 && gameObject.transform.position.x>-40)
		{
			if( gameObject.transform.position.y>-4 && gameObject.transform.position.y<8)
			{
				if(_moveLeft)
				{
					// Lerping toward a point five units away with factor _speed*deltaTime moves
					// the gun 5*_speed*deltaTime. With _speed 2 at 0.02 s that is 0.2 units, and
					// the background moves a fifth of that, 0.04, the opposite way.
					gameObject.transform.position = Vector3.Lerp(gameObject.transform.position,gameObject.transform.position+5f*Vector3.left,_speed*Time.deltaTime);
					if(gameObject.transform.position.x>-38)
					{
						GameObject.Find ("BG").transform.position = Vector3.Lerp (GameObject.Find ("BG").transform.position, GameObject.Find ("BG").transform.position + 5f * Vector3.right, _speed * Time.deltaTime * 0.2f);
					}
					_speed = _speed + Time.deltaTime*2;
				}
				else if(_moveRight)
				{
					gameObject.transform.position = Vector3.Lerp(gameObject.transform.position,gameObject.transform.position+5f*Vector3.right,_speed*Time.deltaTime);
					if(gameObject.transform.position.x<38)
					{
						GameObject.Find ("BG").transform.position = Vector3.Lerp (GameObject.Find ("BG").transform.position, GameObject.Find ("BG").transform.position + 5f * Vector3.left, _speed * Time.deltaTime * 0.2f);
					}
					_speed = _speed + Time.deltaTime*2;
				}
				else if(_moveUp)
				{
					gameObject.transform.position = Vector3.Lerp(gameObject.transform.position,gameObject.transform.position+5f*Vector3.up,_speed*Time.deltaTime);
					if(gameObject.transform.position.y<6)
					{
						GameObject.Find ("BG").transform.position = Vector3.Lerp (GameObject.Find ("BG").transform.position, GameObject.Find ("BG").transform.position + 5f * Vector3.down, _speed * Time.deltaTime * 0.08f);
					}
					_speed = _speed + Time.deltaTime*2;
				}
				else if(_moveDown)
				{
					gameObject.transform.position = Vector3.Lerp(gameObject.transform.position,gameObject.transform.position+5f*Vector3.down,_speed*Time.deltaTime);
					if(gameObject.transform.position.y>-4)
					{
						GameObject.Find ("BG").transform.position = Vector3.Lerp (GameObject.Find ("BG").transform.position, GameObject.Find ("BG").transform.position + 5f * Vector3.up, _speed * Time.deltaTime * 0.08f);
					}
					_speed = _speed + Time.deltaTime*2;
				}
				else if(!_moveDown&&!_moveUp&&!_moveLeft&&!_moveRight && _speed > 0)
				{
					_speed = _speed - Time.deltaTime*0.1f;
				}
			}
		}
		// Movement above only happens strictly inside x -40..40 and y -4..8. Once the gun is
		// outside, it is snapped just inside; because of the else-if chain, only one axis is
		// corrected per frame.
		if(gameObject.transform.position.x > 40)
		{
			gameObject.transform.position = new Vector3(39.85f,gameObject.transform.position.y,0);
		}
		else if(gameObject.transform.position.x < -40)
		{
			gameObject.transform.position = new Vector3(-39.85f,gameObject.transform.position.y,0);
		}
		else if(gameObject.transform.position.y < -4)
		{
			gameObject.transform.position = new Vector3(gameObject.transform.position.x,-3.95f,0);
		}
		else if(gameObject.transform.position.y > 8)
		{
			gameObject.transform.position = new Vector3(gameObject.transform.position.x,7.55f,0);
		}
	}

	void Update () 
	{
		Function_ControlGun();
		Function_DisShot();
		if(Gameplay_MainCode._Lose)
		{
			// Slides the gun to the house at 10 units per second. The equality check succeeds
			// because MoveTowards lands exactly on the target.
			gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position,GameObject.Find("House").transform.position,Time.deltaTime * 10f);
			if(!_offLamdDone && gameObject.transform.position == GameObject.Find("House").transform.position)
			{
				_offLamd = true;
			}
		}
		// Runs once: the house goes dark after 2 s, and the lose screen appears after 7 s.
		if(_offLamd)
		{
			Invoke("Function_OffHouse",2);
			Invoke("Function_StopGame",7);
			_offLamd = false;
			_offLamdDone = true;
		}
	}


	private void Function_OffHouse()
	{
		// Guards the breaking sound so it plays only once, even if this method runs again.
		if (_allowSoundBreaking) {
			GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._breaking);
			_allowSoundBreaking = false;
		}
		GameObject.Find("House").GetComponent<SpriteRenderer>().sprite = _offHouse;
	}

	private void Function_StopGame()
	{

		GameObject.Find("Code").GetComponent<Gameplay_MainCode>().Function__ShowScreenLose();

	}

	void Function_DisShot()
	{
		// While the Shot collider is enabled, the timer counts down and disables it after about
		// 0.02 s, which is about two frames at 60 fps.
		if(GameObject.Find("Shot").GetComponent<CircleCollider2D>().enabled)
		{
			_timeLifeShot = _timeLifeShot - Time.deltaTime;
			if(_timeLifeShot <= 0)
			{
				GameObject.Find("Shot").GetComponent<CircleCollider2D>().enabled = false;
				_timeLifeShot = 0.02f;
			}
		}
	
	}
}
