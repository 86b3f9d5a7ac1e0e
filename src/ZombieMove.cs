/*
 * Drives one zombie that walks straight toward the object named House, takes damage from Shot
 * collisions and reports its removal to shared game state. Start randomizes its size and speed,
 * caches the house position and turns it around if it spawned right of the current level; Update
 * then moves it each frame. OnTriggerEnter2D sets the lose flag at the house, subtracts the
 * equipped gun's power on hits and records which alarm zone it entered. OnDestroy reads those
 * results to update kill count, coins, win check, alarm counters and the blood display.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ZombieMove : MonoBehaviour
{
    /// <summary>
    /// Base speed from the inspector; Start replaces it with a random value between 0.5x and 1.6x,
    /// e.g. 2 becomes 1 to 3.2.
    /// </summary>
    public float _Speed;


    /// <summary>
    /// Captured once in Start, so the zombie keeps heading to that point even if House moves.
    /// </summary>
    private Vector3 _house;
    public GameObject _blood;

    public GameObject _preDie;

    /// <summary>
    /// Hit points; OnDestroy counts the zombie as killed only when this is 0 or below.
    /// </summary>
    public int _heart;

    public int _coinZombie;

    /// <summary>
    /// Set on entering the left alarm zone; OnDestroy uses it to decrement that alarm's counter.
    /// </summary>
    private bool _touchAlamLeft;

    private bool _touchAlamRight;

    // Use this for initialization
    void Start()
    {
        // Random size between 0.8 and 1.5 times the prefab scale.
        this.transform.localScale = this.transform.localScale * UnityEngine.Random.Range(0.8f, 1.5f);

        _Speed = UnityEngine.Random.Range(_Speed * 0.5f, _Speed * 1.6f);

        _house = GameObject.Find("House").transform.position;

        // Compares spawn x with the instantiated level, found by its Level_<ID>(Clone) name;
        // spawning to its right turns the zombie 180 degrees around Y.
        if (this.transform.position.x > GameObject.Find("Level_" + LevelSelection_maincode.ID_LevelGameplay.ToString() + "(Clone)").transform.position.x)
        {
            this.transform.eulerAngles = new Vector3(this.transform.eulerAngles.x, this.transform.eulerAngles.y + 180, this.transform.eulerAngles.z);
        }

    }

    // Update is called once per frame
    void Update()
    {

        Function_Move();

    }

    void Function_Move()
    {
        // MoveTowards never overshoots _house, and scaling by frame time keeps speed frame-rate
        // independent; _Speed 0 halts it.
        this.transform.position = Vector3.MoveTowards(this.transform.position, _house, Time.deltaTime * _Speed);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == "House")
        {
            // Sets the shared lose flag and stops this zombie at the house.
            Gameplay_MainCode._Lose = true;

            _Speed = 0;

            // Integer Random.Range excludes its maximum, so one of the first three _Cry clips
            // plays at half volume.
            GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._Cry[UnityEngine.Random.Range(0, 3)], 0.5f);
        }

        else if (other.gameObject.name == "Shot")
        {
            // Damage is the equipped gun's power: the saved "gun" index 2 reads
            // Dic_GunInfo["power2"], parsed from a string.
            _heart -= int.Parse(Shop_MainCode.Dic_GunInfo["power" + PlayerPrefs.GetInt("gun")]);

            if (_heart <= 0)
            {
                // Death effect spawns where the Shot object is, looked up by name.
                Instantiate(_preDie, GameObject.Find("Shot").transform.position, Quaternion.identity);

                GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._zomDie[UnityEngine.Random.Range(0, 3)], 0.8f);

                // Destroying triggers OnDestroy, which counts the kill since _heart is now 0 or
                // below.
                Destroy(this.gameObject);
            }

            else
            {
                // Non-lethal hit: blood effect plus a death clip at lower volume (0.5).
                Instantiate(_blood, GameObject.Find("Shot").transform.position, Quaternion.identity);

                GameObject.Find("Sound(Clone)").GetComponent<AudioSource>().PlayOneShot(GameObject.Find("Sound(Clone)").GetComponent<Module_SoundMainCode>()._zomDie[UnityEngine.Random.Range(0, 3)], 0.5f);
            }

            
        }
            
        else if (other.gameObject.name == "Alam_Left")
        {
            // Alarm flags are never cleared, and OnDestroy checks left first, so left wins if both
            // were touched.
            _touchAlamLeft = true;
        }

        else if (other.gameObject.name == "Alam_Right")
        {
            _touchAlamRight = true;
        }
    }

    /// <summary>
    /// A zombie shot dead (heart at 0 or below; a headshot sets it to 0) counts a kill and adds
    /// _coinZombie; one destroyed with its scene only updates its alarm and the blood display.
    /// </summary>
    void OnDestroy()
    {
        // The if guards the whole try block, so only killed zombies add a kill, add coins and
        // check for a win; the empty catch swallows any exception, such as a missing UI object.
        if (_heart <= 0)
        try
        {
            Control_Gun._numZombieDie++;
            // Shows kills as count/total, e.g. 7/20.
            GameObject.Find("Image_skull").GetComponentInChildren<Text>().text = Control_Gun._numZombieDie.ToString() + "/" + GameObject.Find("Code").GetComponent<Gameplay_LoadData>()._totalZombieOnLevel;

            //coin
            Shop_MainCode._coinUser = Shop_MainCode._coinUser + _coinZombie;
            GameObject.Find("Image_Coin").GetComponentInChildren<Text>().text = Shop_MainCode._coinUser.ToString();

            // Win fires only when kills equal the level total exactly; the check follows the
            // increment, so the last kill triggers it.
            if (Control_Gun._numZombieDie == GameObject.Find("Code").GetComponent<Gameplay_LoadData>()._totalZombieOnLevel)
            {
                GameObject.Find("Code").GetComponent<Gameplay_MainCode>().Function__ShowScreenWin();
            }
        }

        catch { }


        // Runs on every destruction, killed or not, so a zombie leaving its alarm zone count is
        // always released.
        if (_touchAlamLeft)
        {

                Alam_Left._numZombieLeft--;
                // The alarm switches off only when its zombie counter reaches exactly zero.
                if (Alam_Left._numZombieLeft == 0)
                {
                    Alam_Left.Function_OffAlam();
                }
            
        }

        else if (_touchAlamRight)
        {
                Alam_Right._numZombieRight--;

                if (Alam_Right._numZombieRight == 0)
                {
                    Alam_Right.Function_OffAlam();
                }
            
        }

        // Refreshes the blood display on every destruction; any failure is ignored.
        try { GameObject.Find("Code").GetComponent<Gameplay_LoadData>().Function_ShowBlood(); }
        catch { }
    }
}
