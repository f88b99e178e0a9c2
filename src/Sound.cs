/*
 * Plays the object's audio at scene start when the Sound preference is 0 and stops it when it is
 * 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Sound : MonoBehaviour
{
	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("Sound") == 0)
		{
			this.audio.Play();
		}
		else if (PlayerPrefs.GetInt("Sound") == 1)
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
