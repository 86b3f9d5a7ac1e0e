/*
 * Holds the game's audio clips on one persistent object. Other scripts find it by the name
 * "Sound(Clone)" and play its clips through its AudioSource. It survives scene loads. When a
 * soundtrack switch sets its volume to zero, it fades the volume back up over the following
 * frames.
 */
using UnityEngine;

public class Module_SoundMainCode : MonoBehaviour {

	public AudioClip [] _soundGun = new AudioClip[9];
	public AudioClip _breaking;
	public AudioClip [] _zomDie = new AudioClip[3];
	public AudioClip [] _Cry = new AudioClip[3];
	public AudioClip _headshot;
	public AudioClip [] soundtrack = new AudioClip[3];
	public AudioClip _Button;
	public AudioClip _Buttonback;
	public AudioClip _buttonRightLeft;
	public AudioClip _levelPass;
	public AudioClip _levelNotPass;
	public AudioClip _starGameplay;
	public AudioClip _sungmay;
	public AudioClip _coin;
	public AudioClip _gameWin;
	public AudioClip _gameLose;
    public AudioClip _soundAlam;
    public AudioClip soundtrackMenu;
    public AudioClip reload1, reload2, reloadgun;
	
	void Start () {
		// Keeps this object across scenes, so GameObject.Find calls in later scenes still reach
		// it.
		DontDestroyOnLoad (this.gameObject);
	}

	void Update () {
        // Adds 0.02 per frame, so a fade from 0 to 1 takes about 50 frames.
        if (GetComponent<AudioSource>().volume < 1)
            GetComponent<AudioSource>().volume += .02f;
	}

    public void Function_PlaySoundtrack()
    {
        // The integer Random.Range excludes its upper bound, so it picks one of the three
        // soundtrack entries.
        GetComponent<AudioSource>().clip = soundtrack[Random.Range(0, 3)];
        GetComponent<AudioSource>().Stop();
        // Starting at zero lets Update fade the new clip in.
        GetComponent<AudioSource>().volume = 0;
        GetComponent<AudioSource>().Play();
    }

    public void Function_PlaySoundtrackMenu()
    {
        GetComponent<AudioSource>().clip = soundtrackMenu;
        GetComponent<AudioSource>().Stop();
        GetComponent<AudioSource>().volume = 0;
        GetComponent<AudioSource>().Play();
    }
}
