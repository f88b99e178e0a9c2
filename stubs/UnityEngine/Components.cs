// Stand-in for Unity 4's GUI, audio, light and animation components (UnityEngine). Plain: nothing
// is drawn and no sound is made; what would be heard is printed. Textures and clips are blank
// placeholders that carry a name.
using System;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;

		public Rect pixelInset { get; set; }

		/// <summary>
		/// The pixel inset, placed at the transform's position in viewport units.
		/// </summary>
		public Rect GetScreenRect()
		{
			Vector3 position = this.transform.position;
			Rect inset = this.pixelInset;
			return new Rect(position.x * Screen.width + inset.x, position.y * Screen.height + inset.y, inset.width, inset.height);
		}

		public bool HitTest(Vector3 screenPosition)
		{
			return this.GetScreenRect().Contains(screenPosition);
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play()
		{
			Debug.Log("sound: " + this.name + " plays " + (this.clip == null ? "nothing" : this.clip.name));
		}

		public void Stop()
		{
			Debug.Log("sound: " + this.name + " stops");
		}

		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log("sound: " + this.name + " plays " + clip.name + " once");
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Light : Behaviour
	{
		public float intensity;
	}

	/// <summary>
	/// Remembers the clip playing.
	/// </summary>
	public class Animation : Behaviour
	{
		public string playing;

		public void Play(string animation)
		{
			this.playing = animation;
		}

		public void Stop()
		{
			this.playing = null;
		}
	}

	public class Animator : Behaviour
	{
	}
}
