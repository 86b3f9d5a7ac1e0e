/*
 * Tracks how many tagged zombies are inside this trigger, using the right or left counter
 * depending on the object's name. Each frame it drives the matching alarm image from those counts.
 * Entering adds one and leaving subtracts one, so an alarm runs while at least one zombie is
 * inside.
 */
using UnityEngine;
using UnityEngine.UI;
public class Alam_maincode : MonoBehaviour {
	public bool _alamZombie = false;
	private float _numZombieRight = 0;
	private float _numZombieLeft = 0;
	private bool _alamRight = false;
	private bool _alamLeft = false;
	public Sprite _offAlam;
	
	void OnTriggerEnter2D (Collider2D other) 
	{
		if(other.gameObject.tag == "zom")
		{
			if(gameObject.name=="Alam_Right")
			{
				_numZombieRight = _numZombieRight + 1;
			}
			else if(gameObject.name =="Alam_Left")
			{
				_numZombieLeft = _numZombieLeft + 1;
			}
		}
	}

	void OnTriggerExit2D (Collider2D other) 
	{
		if(other.gameObject.tag != "zom") return;
		if(gameObject.name=="Alam_Right")
		{
			_numZombieRight = _numZombieRight - 1;
		}
		else if(gameObject.name =="Alam_Left")
		{
			_numZombieLeft = _numZombieLeft - 1;
		}
	}

	/// <summary>
	/// Both images are looked up by name every frame. A count of zero or less disables the animator
	/// and swaps in the off sprite, so the last animated frame does not stay on screen.
	/// </summary>
	void Update () 
	{
		if(_numZombieRight>0)
		{
			GameObject.Find("Image_alarm_Right").GetComponent<Animator>().enabled = true;
		}
		else
		{
			GameObject.Find("Image_alarm_Right").GetComponent<Animator>().enabled = false;
			GameObject.Find("Image_alarm_Right").GetComponent<Image>().sprite = _offAlam;
		}
		if(_numZombieLeft>0)
		{
			GameObject.Find("Image_alarm_Left").GetComponent<Animator>().enabled = true;
		}
		else
		{
			GameObject.Find("Image_alarm_Left").GetComponent<Animator>().enabled = false;
			GameObject.Find("Image_alarm_Left").GetComponent<Image>().sprite = _offAlam;
		}
	}
}
