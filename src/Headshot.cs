/*
 * Handles a shot reaching a zombie's head trigger. It spawns a headshot effect under the gun and
 * plays a random death sound plus the headshot sound. It also raises Control_Gun's headshot count
 * shown on the HUD, zeroes the parent's ZombieMove _heart, and destroys the parent.
 */
using UnityEngine;
using UnityEngine.UI;
public class Headshot : MonoBehaviour {
	public GameObject _preHeadShot;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.name=="Shot")
		{
			GameObject _newHeadShot=Instantiate(_preHeadShot,GameObject.Find("headshot").transform.position,Quaternion.identity);
			_newHeadShot.transform.parent=GameObject.Find("Gun").transform;
			GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._zomDie[UnityEngine.Random.Range(0,3)],0.5f);
			GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._headshot,0.6f);

			Control_Gun._numHeadShot++;
			GameObject.Find("Image_skullHeadShot").GetComponentInChildren<Text>().text=Control_Gun._numHeadShot.ToString();
			transform.parent.GetComponent<ZombieMove>()._heart=0;
			Destroy(transform.parent.gameObject);
		}
	}
}
