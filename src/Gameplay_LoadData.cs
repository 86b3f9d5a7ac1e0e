/*
 * Spawns the level prefab and, in Awake, reads this level's zombie types from XML. Each frame it
 * then releases zombies one at a time at random spawn points until the level total is reached.
 * Each XML entry gives a prefab name, a spawn count and a heart value.
 */
using UnityEngine;
using System.Xml;

public class Gameplay_LoadData : MonoBehaviour 
{

	public TextAsset _xmldata;
	/// <summary>
	/// A level may list at most six zombie types; unused slots keep a zero count and are never
	/// spawned.
	/// </summary>
	private string[] _ZomArrayName = new string[6];
	private	int[] _ZomArrayNum = new int[6];
	private int[] _ZomArrayHeart = new int[6];
	public	int _totalZombieOnLevel = 0;
	public int _numZombieSTT = 0;
	public GameObject _bloodInLen;
	public float _setTimeToBornZombie = 2;
	private float _timeToBornZombie = 2;
	
	
	void Awake () 
	{
		Function_LoadLevel();
		Function_LoadXmlZombie();
	}

	void Function_LoadLevel()
	{
		Instantiate(Resources.Load<GameObject>("Prefabs/Levels/Level_"+LevelSelection_maincode.ID_LevelGameplay.ToString()),new Vector3(0,-8,0),Quaternion.identity);
	}

	void Function_LoadXmlZombie()
	{
		XmlDocument xmlDoc = new XmlDocument(); // xmlDoc is the new xml document.
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml(_xmldata.text); // load the file.
		XmlElement root = xmlDoc.DocumentElement; // Get the root.
		// Levels are one-based, so level 1 reads the root's first child.
		XmlNode levelINF = root.ChildNodes[LevelSelection_maincode.ID_LevelGameplay - 1]; 
		for(int i =0;i<=levelINF.ChildNodes.Count-1;i++)
		{
			_ZomArrayName[i]= levelINF.ChildNodes[i].Attributes["name"].Value;
			Debug.Log (_ZomArrayName[i]);
			_ZomArrayNum[i] =  int.Parse(levelINF.ChildNodes[i].Attributes["num"].Value);
			_ZomArrayHeart[i] = int.Parse(levelINF.ChildNodes[i].Attributes["heart"].Value);
			_totalZombieOnLevel = _totalZombieOnLevel + _ZomArrayNum[i];
		}
	}

	void Function_BornZombie()
	{
		_timeToBornZombie = _timeToBornZombie - Time.deltaTime;
		if(_timeToBornZombie <=0 && _numZombieSTT < _totalZombieOnLevel)
		{
			// Picks one of the six slots (0..5). An exhausted or empty slot waits 1 s and retries
			// instead of searching the other slots.
			int indexSelected = Random.Range(0,6);
			if(_ZomArrayNum[indexSelected]>0)
			{
				GameObject Character = Resources.Load<GameObject>("Prefabs/Character/"+_ZomArrayName[indexSelected]);
				// Setting _heart on the loaded prefab before Instantiate makes the clone start
				// with that value.
				Character.GetComponent<ZombieMove>()._heart = _ZomArrayHeart[indexSelected];
				Instantiate(Character,GameObject.Find("Born_"+Random.Range(1,3)).transform.position,Quaternion.identity);
				_ZomArrayNum[indexSelected] = _ZomArrayNum[indexSelected] - 1;
				_numZombieSTT = _numZombieSTT + 1;
				// With the default of 2 s, the next spawn comes 0.4 to 3.6 s later.
				_timeToBornZombie = Random.Range(_setTimeToBornZombie*0.2f,_setTimeToBornZombie*1.8f);
			}
			else
			{
				_timeToBornZombie = 1;
			}
		}
	}
	void Update () 
	{
		Function_BornZombie();
	}

	public void Function_ShowBlood()
	{
		_bloodInLen.SetActive(true);
	}



}
