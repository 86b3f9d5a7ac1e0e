// Stand-in for the iTween animation plugin: a small working replacement for Hash and
// ShakePosition. The shake adds an offset of up to x and y that rises and falls over time
// seconds and is then taken back, so the target still moves by other code while it shakes.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	float x, y, time, elapsed;
	Vector3 offset;

	public static Hashtable Hash(params object[] pairs)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < pairs.Length; i += 2)
			hash[pairs[i]] = pairs[i + 1];
		return hash;
	}

	public static void ShakePosition(GameObject target, Hashtable hash)
	{
		iTween shake = target.AddComponent<iTween>();
		shake.x = (float)(hash["x"] ?? 0f);
		shake.y = (float)(hash["y"] ?? 0f);
		shake.time = (float)(hash["time"] ?? 1f);
	}

	void Update()
	{
		transform.position = transform.position - offset;
		elapsed += Time.deltaTime;
		if (elapsed >= time)
		{
			Destroy(this);
			return;
		}
		float strength = System.MathF.Sin(elapsed / time * System.MathF.PI);
		offset = new Vector3(Random.Range(-x, x) * strength, Random.Range(-y, y) * strength);
		transform.position = transform.position + offset;
	}
}
