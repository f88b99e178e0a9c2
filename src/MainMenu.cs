/*
 * Runs the main menu from touches polled each frame: Start restores the music and sound toggles
 * from PlayerPrefs, Began shows a button's pressed image and a click, and Ended acts on release
 * and restores normal images. The music and sound toggles act on Began, not on release. In both
 * preferences 0 means on and 1 off. The "first" key marks whether the menu has run before.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MainMenu : MonoBehaviour
{
	public  GUITexture play;

	public  GUITexture more;

	public  GUITexture music;

	public  GUITexture sound;

	public  GUITexture ArmybusIcon;

	public  Texture2D[] playSelectors;

	public  Texture2D[] moreSelectors;

	public  Texture2D[] musicSelectors;

	public  Texture2D[] soundSelectors;

	public  Texture2D[] ArmybusIconSel;

	public  bool quit;

	[System.NonSerialized]
	public static bool menu_back_press;

	[System.NonSerialized]
	public static bool DisplayAds;

	public  AudioClip button_click;

	public  GameObject busSound;

	public  GameObject BGMusic;

	public  GameObject exitPopUp;

	public virtual IEnumerator Start()
	{
		this.quit = false;
		Time.timeScale = 1f;
		// GetInt returns 0 for a missing key, so a first launch stores "first" = 1 and starts the
		// music without reading the saved toggles; the sound image and the two sound objects keep
		// their scene state.
		if (PlayerPrefs.GetInt("first") == 0)
		{
			PlayerPrefs.SetInt("first", 1);
			this.audio.Play();
			this.music.texture = this.musicSelectors[0];
		}
		else if (PlayerPrefs.GetInt("first") == 1)
		{
			// Index 0 of each selector array is the "on" image and index 1 the "off" image,
			// matching the preference values.
			if (PlayerPrefs.GetInt("MusicON") == 0)
			{
				this.audio.Play();
				this.music.texture = this.musicSelectors[0];
				this.BGMusic.SetActive(true);
			}
			else if (PlayerPrefs.GetInt("MusicON") == 1)
			{
				this.audio.Stop();
				this.music.texture = this.musicSelectors[1];
				this.BGMusic.SetActive(false);
			}
			if (PlayerPrefs.GetInt("Sound") == 0)
			{
				this.sound.texture = this.soundSelectors[0];
				this.busSound.SetActive(true);
			}
			else if (PlayerPrefs.GetInt("Sound") == 1)
			{
				this.sound.texture = this.soundSelectors[1];
				this.busSound.SetActive(false);
			}
		}
		MainMenu.menu_back_press = false;
		yield return new WaitForSeconds(1f);
	}

	public virtual void Update()
	{
		// GetKey is true on every frame the key is held, so the pop-up is set active again each of
		// those frames.
		if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
		{
			this.exitPopUp.active = true;
		}
		if (Input.touchCount > 0)
		{
			// Each touch is handled on its own; the buttons form an else-if chain with play tested
			// first, so one touch reacts with at most one button.
			int i = 0;
			Touch[] touches = Input.touches;
			for (int length = touches.Length; i < length; i++)
			{
				Touch t = touches[i];
				if (t.phase == TouchPhase.Began)
				{
					if (this.play.HitTest(t.position))
					{
						// With sound off the click is skipped, and if music is also off the menu's
						// audio source is stopped.
						if (PlayerPrefs.GetInt("Sound") == 0)
						{
							this.audio.PlayOneShot(this.button_click);
						}
						else if (PlayerPrefs.GetInt("MusicON") == 1)
						{
							this.audio.Stop();
						}
						this.play.texture = this.playSelectors[1];
					}
					else if (this.music.HitTest(t.position))
					{
						// Unlike the other buttons, both toggles click whatever the Sound setting,
						// and each writes the new value to PlayerPrefs at once.
						this.audio.PlayOneShot(this.button_click);
						if (PlayerPrefs.GetInt("MusicON") == 0)
						{
							PlayerPrefs.SetInt("MusicON", 1);
							this.audio.Stop();
							this.music.texture = this.musicSelectors[1];
							this.BGMusic.SetActive(false);
						}
						else if (PlayerPrefs.GetInt("MusicON") == 1)
						{
							PlayerPrefs.SetInt("MusicON", 0);
							this.audio.Play();
							this.music.texture = this.musicSelectors[0];
							this.BGMusic.SetActive(true);
						}
					}
					else if (this.sound.HitTest(t.position))
					{
						this.audio.PlayOneShot(this.button_click);
						if (PlayerPrefs.GetInt("Sound") == 0)
						{
							PlayerPrefs.SetInt("Sound", 1);
							this.sound.texture = this.soundSelectors[1];
							this.busSound.SetActive(false);
						}
						else if (PlayerPrefs.GetInt("Sound") == 1)
						{
							PlayerPrefs.SetInt("Sound", 0);
							this.sound.texture = this.soundSelectors[0];
							this.busSound.SetActive(true);
						}
					}
					else if (this.more.HitTest(t.position))
					{
						if (PlayerPrefs.GetInt("Sound") == 0)
						{
							this.audio.PlayOneShot(this.button_click);
						}
						this.more.texture = this.moreSelectors[1];
					}
					else if (this.ArmybusIcon.HitTest(t.position))
					{
						if (PlayerPrefs.GetInt("Sound") == 0)
						{
							this.audio.PlayOneShot(this.button_click);
						}
						this.ArmybusIcon.texture = this.ArmybusIconSel[1];
					}
				}
				else if (t.phase == TouchPhase.Ended)
				{
					if (this.play.HitTest(t.position))
					{
						Application.LoadLevel("levelSelectionLive");
					}
					else if (!this.music.HitTest(t.position))
					{
						if (this.more.HitTest(t.position))
						{
							Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Publisher");
						}
						else if (this.ArmybusIcon.HitTest(t.position))
						{
							Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.armyBusHillClimb");
						}
					}
					// Every ended touch, wherever it lifts, resets the three press-highlighted
					// buttons to their normal images.
					this.play.texture = this.playSelectors[0];
					this.more.texture = this.moreSelectors[0];
					this.ArmybusIcon.texture = this.ArmybusIconSel[0];
				}
			}
		}
	}

	/// <summary>
	/// Coroutine that waits 0.4 s of scaled time, then sets quit and the static back-press flag.
	/// </summary>
	public virtual IEnumerator level_to_load()
	{
		yield return new WaitForSeconds(0.4f);
		this.quit = true;
		MainMenu.menu_back_press = true;
	}

	public virtual void Main()
	{
	}
}
