/*
 * Counts tagged zombies that enter the left trigger and starts the left alarm animation. A static
 * call can later stop the animation and restore the off sprite, using references copied into
 * static fields in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Alam_Left : MonoBehaviour {
	public static float _numZombieLeft = 0;
	public GameObject _alamAnimation;
	public static GameObject _alamGO = null;
	public Sprite _offAlam;
	public static Sprite _sprite;
	// Use this for initialization
	void Start () 
	{
		_alamGO = _alamAnimation;
		_sprite = _offAlam;
	}

	void OnTriggerEnter2D (Collider2D other) 
	{
		if(other.gameObject.tag =="zom")
		{
			_numZombieLeft = _numZombieLeft + 1;
			try
			{
				GameObject.Find("Image_alarm_Left").GetComponent<Animator>().enabled = true;
			}catch
			{
				
			}
		}
	}

	/// <summary>
	/// If Start has not run yet, the null reference error is caught and nothing changes.
	/// </summary>
	public static void Function_OffAlam () 
	{
		try
		{
			_alamGO.GetComponent<Animator>().enabled = false;
			_alamGO.GetComponent<Image>().sprite = _sprite;
		}catch
		{
			
		}
	}
}
