/*
 * Runs the end screen. Start mutes or unmutes all audio from the "Sound" setting, asks for an ad,
 * and after one second nearly stops time. While GameManager.is_game_over holds, a touch that
 * begins on replay highlights it. A touch that ends on replay reloads the current scene, and one
 * that ends on home loads the main menu.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GameOver : MonoBehaviour
{
	public GUITexture rePlay;

	public GUITexture home;

	public Texture2D[] rePlaySelectors;

	public Texture2D[] homeSelectors;

	public AudioClip button_click;

	public GameObject bg_Music;

	public virtual IEnumerator Start()
	{
		this.bg_Music.SetActive(false);
		if (PlayerPrefs.GetInt("Sound") == 0)
		{
			AudioListener.volume = 1f;
			base.audio.Play();
		}
		else if (PlayerPrefs.GetInt("Sound") == 1)
		{
			AudioListener.volume = 0f;
			base.audio.Stop();
		}
		GameObject.Find("UnityShowAds").SendMessage("showAds");
		yield return new WaitForSeconds(1f);
		Time.timeScale = 0.001f;
		yield break;
	}

	public virtual void Update()
	{
		if (GameManager.is_game_over)
		{
			if (Input.touchCount > 0)
			{
				int i = 0;
				Touch[] touches = Input.touches;
				for (int length = touches.Length; i < length; i++)
				{
					Touch touch = touches[i];
					if (touch.phase == TouchPhase.Began)
					{
						if (this.rePlay.HitTest(touch.position))
						{
							if (PlayerPrefs.GetInt("Sound") == 0)
							{
								base.audio.PlayOneShot(this.button_click);
							}
							this.rePlay.texture = this.rePlaySelectors[1];
						}
					}
					else if (touch.phase == TouchPhase.Ended)
					{
						if (this.rePlay.HitTest(touch.position))
						{
							// timeScale persists across scene loads, so it is set back to 1 before
							// loading.
							Time.timeScale = 1f;
							Application.LoadLevel(Application.loadedLevel);
						}
						else if (this.home.HitTest(touch.position))
						{
							Time.timeScale = 1f;
							Application.LoadLevel("MainMenuTheCity");
						}
						// Any ended touch puts both buttons back to their normal textures.
						this.rePlay.texture = this.rePlaySelectors[0];
						this.home.texture = this.homeSelectors[0];
					}
				}
			}
		}
	}
}
