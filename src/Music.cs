/*
 * Picks a random background clip at scene start and plays it only when the MusicON preference is
 * 0.
 */
using System;
using UnityEngine;

[Serializable]
public class Music : MonoBehaviour
{
	public  AudioClip[] AudioClips;

	public virtual void Start()
	{
		int clip_index;
		// Range with int bounds excludes the maximum, so clip_index runs from 1 to Length and the
		// minus one gives a 0-based index; e.g. 3 clips gives indices 0 to 2.
		clip_index = UnityEngine.Random.Range(1, this.AudioClips.Length + 1);
		this.audio.clip = this.AudioClips[clip_index - 1];
		if (PlayerPrefs.GetInt("MusicON") == 0)
		{
			this.audio.Play();
		}
		else if (PlayerPrefs.GetInt("MusicON") == 1)
		{
			this.audio.Stop();
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
