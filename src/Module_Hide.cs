/*
 * Deactivates this GameObject when called, for example from a UI event.
 */
using UnityEngine;

public class Module_Hide : MonoBehaviour {

	public void Function_Hide () {
		this.gameObject.SetActive (false);
	}

}
