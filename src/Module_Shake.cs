using System.Timers;
using UnityEngine;

public class Module_Shake : MonoBehaviour {

	void Start () {

	}

	/// <summary>
	/// Shakes by xx on both x and y for one second.
	/// </summary>
	public void Function_Shake_level (float xx) {
		iTween.ShakePosition(this.gameObject, iTween.Hash("x", xx, "y", xx, "time", 1f));
	}
}
