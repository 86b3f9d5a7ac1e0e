/*
 * Destroys this component's GameObject when called, for example from a UI event.
 */
using UnityEngine;

public class Module_Destroy : MonoBehaviour {

	public void Function_Destroy () {
		Destroy (this.gameObject);
	}

}
