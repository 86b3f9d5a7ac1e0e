// Stand-in for the Unity engine's components and assets (UnityEngine). Sound goes to a device,
// so an AudioSource records the names of the clips it plays instead.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Sprite : Object
	{
		public Sprite(string name) => this.name = name;
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) => this.name = name;
	}

	public class TextAsset : Object
	{
		public readonly string text;

		public TextAsset(string name, string text)
		{
			this.name = name;
			this.text = text;
		}
	}

	public class AudioSource : Behaviour
	{
		/// <summary>The clips heard, in order: a muted source is not heard.</summary>
		public static readonly List<string> Played = new List<string>();
		public AudioClip clip;
		float _volume = 1;
		/// <summary>Kept between 0 and 1.</summary>
		public float volume { get => _volume; set => _volume = System.Math.Clamp(value, 0f, 1f); }
		public bool mute;

		public void Play() => Hear(clip);
		public void Stop() { }
		public void PlayOneShot(AudioClip clip, float volumeScale = 1) => Hear(clip);

		void Hear(AudioClip sound)
		{
			if (!mute && sound != null)
				Played.Add(sound.name);
		}
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class Animator : Behaviour { }

	public class Collider2D : Behaviour { }

	/// <summary>Triggers when the distance of the world positions is under the sum of the radii.</summary>
	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
	}
}
