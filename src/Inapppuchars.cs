/*
 * Starts store purchases for three coin packs and credits coins when a purchase succeeds. Each buy
 * method attaches the billing and purchase listeners, initializes the purchase manager, and
 * requests one product from InAppProducts. The purchase handler matches the returned product id,
 * adds coins, saves them, and turns off ads the same way IPA_MainCode does.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
public class Inapppuchars : MonoBehaviour {
	#region UM Iapmurchaser
	public List<UM_InAppProduct> InAppProducts;
	#endregion
	void Awake()
	{
	}

	void OnBillingConnectFinishedAction (UM_BillingConnectionResult result) {
		// The handler removes itself, so it logs one connection result per subscription.
		UM_InAppPurchaseManager.OnBillingConnectFinishedAction -= OnBillingConnectFinishedAction;
		
		if(result.isSuccess) {
			Debug.Log("Connected");
		} else {
			Debug.Log("Failed to connect");
		}
	}

	/// <summary>
	/// Requests the product in slot 0 of InAppProducts; the next two methods differ only in using
	/// slots 1 and 2.
	/// </summary>
	public void Function_BuyCoins25000()
	{
		// Listener setup and Init run inside a try, but the purchase request below runs even if
		// that block throws.
		try{
			//Add Listeners
			UM_InAppPurchaseManager.OnPurchaseFlowFinishedAction += OnPurchaseFlowFinishedAction;
			UM_InAppPurchaseManager.OnBillingConnectFinishedAction += OnConnectFinished;
			UM_InAppPurchaseManager.OnBillingConnectFinishedAction += OnBillingConnectFinishedAction;
			
			//Init event
			SA_Singleton<UM_InAppPurchaseManager>.instance.Init();
			
			
		}catch{}
		//Perform Purchase
		SA_Singleton<UM_InAppPurchaseManager>.instance.Purchase(InAppProducts[0].id);

	}

	public void Function_BuyCoins60000()
	{
		try{
			//Add Listeners
			UM_InAppPurchaseManager.OnPurchaseFlowFinishedAction += OnPurchaseFlowFinishedAction;
			UM_InAppPurchaseManager.OnBillingConnectFinishedAction += OnConnectFinished;
			UM_InAppPurchaseManager.OnBillingConnectFinishedAction += OnBillingConnectFinishedAction;
			
			//Init event
			SA_Singleton<UM_InAppPurchaseManager>.instance.Init();
			
			
		}catch{}
		//Perform Purchase
		SA_Singleton<UM_InAppPurchaseManager>.instance.Purchase(InAppProducts[1].id);
		
	}
	public void Function_BuyCoins150000()
	{
		try{
			//Add Listeners
			UM_InAppPurchaseManager.OnPurchaseFlowFinishedAction += OnPurchaseFlowFinishedAction;
			UM_InAppPurchaseManager.OnBillingConnectFinishedAction += OnConnectFinished;
			UM_InAppPurchaseManager.OnBillingConnectFinishedAction += OnBillingConnectFinishedAction;
			
			//Init event
			SA_Singleton<UM_InAppPurchaseManager>.instance.Init();
			
			
		}catch{}
		//Perform Purchase
		SA_Singleton<UM_InAppPurchaseManager>.instance.Purchase(InAppProducts[2].id);
		
	}

	
	void OnConnectFinished (UM_BillingConnectionResult result) {
		if(result.isSuccess) {
			//Do something, connected
		} else {
			//Failed to connect
		}
	}

	 void OnPurchaseFlowFinishedAction (UM_PurchaseResult result) {
		
		// Unsubscribes first, so each subscription made by a buy method handles one purchase
		// result.
		UM_InAppPurchaseManager.OnPurchaseFlowFinishedAction -= OnPurchaseFlowFinishedAction;
		//You can always use "result.product" to get reference to the purchased product.
		if(result.isSuccess) {
			// Each of the three known product ids adds its fixed coin amount (20000, 45000 or
			// 110000), saves it, updates the coin label, plays the coin sound, and sets the
			// "quangcao" pref to 1. Unknown ids and failed purchases change nothing.
			switch(result.product.id)
			{
			//add coin
			case "com.calrenor.snipervsbabies.getcoins20000":
				Shop_MainCode._coinUser+=20000;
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
				break;
			case "com.calrenor.snipervsbabies.getcoins45000":
				Shop_MainCode._coinUser+=45000;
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
				break;
			case "com.calrenor.snipervsbabies.getcoins110000":
				Shop_MainCode._coinUser+=110000;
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
				break;
			}
		}
	}
}
