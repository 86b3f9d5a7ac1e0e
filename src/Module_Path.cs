/*
 * Holds the level pass XML path under persistentDataPath. LevelSelection_maincode loads from it
 * and Option_MainCode deletes it.
 */
using System.Timers;
using UnityEngine;

public class Module_Path : MonoBehaviour {

	static public string  _pathLevelPath = Application.persistentDataPath + "/Levelpass.xml";

}
