using System.Timers;
using UnityEngine;

public class Module_Shake : MonoBehaviour {

	void Start () {

	}

	/// <summary>
	/// Shakes by _level on both x and y for one second.
	/// </summary>
	public void Function_Shake_level (float _level) {
		iTween.ShakePosition(this.gameObject, iTween.Hash("x", _level, "y", _level, "time", 1f));
	}
}
