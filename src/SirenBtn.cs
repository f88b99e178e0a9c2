/*
 * A toggle button for a siren: each press flips SoundFlag, starting the clip when the flag becomes
 * 1 and sound is enabled, and stopping it when the flag becomes 0.
 */
using System;
using UnityEngine;

[Serializable]
public class SirenBtn : MonoBehaviour
{
	public  GUITexture bp;

	public  string Btn_type;

	public  AudioClip Sound;

	public  Texture2D normalBtn;

	public  Texture2D SelBtn;

	public  int SoundFlag;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		if (this.SoundFlag == 1)
		{
			this.SoundFlag = 0;
			this.bp.texture = this.SelBtn;
			action_on_btns();
		}
		else
		{
			this.SoundFlag = 1;
			this.bp.texture = this.SelBtn;
			action_on_btns();
		}
	}

	public virtual void OnMouseUp()
	{
		// While the siren is on, the pressed image stays after release; it returns to normal only
		// on the release after switching it off.
		if (this.SoundFlag == 0)
		{
			this.bp.texture = this.normalBtn;
		}
	}

	public virtual void action_on_btns()
	{
		if (this.SoundFlag == 1)
		{
			if (PlayerPrefs.GetInt("Sound") == 0)
			{
				this.audio.clip = this.Sound;
				this.audio.Play();
			}
		}
		else
		{
			this.audio.Stop();
		}
	}

	public virtual void Main()
	{
	}
}
