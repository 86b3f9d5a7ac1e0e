/*
 * Credits a coin amount to Shop_MainCode._coinUser, saves it and refreshes the coin label. It then
 * sets the "quangcao" pref to 1 and hides the banner, ignoring any error from that last step.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class IPA_MainCode : MonoBehaviour 
{
	public void Function_AddCoin(int _coin)
	{
		Shop_MainCode._coinUser+=_coin;
		PlayerPrefs.SetInt("coin",Shop_MainCode._coinUser);
		PlayerPrefs.Save();
		GameObject.Find("Coin").GetComponentInChildren<Text>().text=Shop_MainCode._coinUser+" $";
		GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().Stop();
		GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._coin);
		try{
		PlayerPrefs.SetInt("quangcao",1);
		PlayerPrefs.Save();
		GoogleAdmobMainCode.Quangcao_OffBanner();
		}catch{}
	}
}
