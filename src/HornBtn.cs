/*
 * A touch button that shows its pressed texture while held and plays the horn clip once per press
 * when its type is "Horn" and the Sound preference is 0, which elsewhere means sound on.
 */
using System;
using UnityEngine;

[Serializable]
public class HornBtn : MonoBehaviour
{
	public  GUITexture bc;

	public  string Btn_type;

	public  AudioClip Sound;

	public  Texture2D normalBtn;

	public  Texture2D SelBtn;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		bc.texture = SelBtn;
		action_on_btns();
	}

	public virtual void OnMouseUp()
	{
		bc.texture = normalBtn;
	}

	public virtual void action_on_btns()
	{
		if (Btn_type == "Horn" && PlayerPrefs.GetInt("Sound") == 0)
		{
			this.audio.PlayOneShot(this.Sound);
		}
	}

	public virtual void Main()
	{
	}
}
