/*
 * Destroys its GameObject after _setTime seconds, counted down by frame time.
 */
using UnityEngine;

public class Modele_TimeLife : MonoBehaviour
{
	private float _time;
	public float _setTime = 0.3f;

    void Start()
    {
        _time = _setTime;
    }

	void Update ()
	{
		_time -= Time.deltaTime;
		if (_time <= 0f) {
			Destroy (gameObject);
			_time = _setTime;
		}
	}	
}
