/*
 * Drives the in-game pause overlay from touches: Began shows a button's pressed image and a click,
 * and Ended performs the button's action and resets all four images. Pausing runs as a coroutine
 * that shows the window and mutes audio at once, then after 0.2 s slows time almost to a stop and
 * hides the HUD. The static isPaused flag is set only at that point. Quit and replay restore time
 * scale and volume before loading a scene, because both values persist across scene loads.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Pause : MonoBehaviour
{
	public  GUITexture pause;

	public  GUITexture resume;

	public  GUITexture quit;

	public  GUITexture rePlay;

	public  Texture2D[] pauseSelectors;

	public  Texture2D[] resumeSelectors;

	public  Texture2D[] quitSelectors;

	public  Texture2D[] replaySelectors;

	public  GameObject pasuseWindow;

	public  GameObject HUD;

	public  GameObject text;

	public  GameObject missions;

	public  GUITexture pauseTexture;

	[System.NonSerialized]
	public static bool isPaused;

	public  AudioClip button_click;

	public  GameObject bg_Music;

	public virtual void Start()
	{
		// The window is deactivated and also moved off-screen; GUITexture positions are viewport
		// coordinates, so x 0.5 is the centre and y 1.5 is above the top edge.
		this.pasuseWindow.active = false;
		this.pasuseWindow.transform.position = new Vector3(0.5f, 1.5f, 0f);
		Pause.isPaused = false;
	}

	public virtual void OnEnable()
	{
	}

	public virtual void OnDisable()
	{
	}

	public virtual void Update()
	{
		if (Input.touchCount > 0)
		{
			int i = 0;
			Touch[] touches = Input.touches;
			for (int length = touches.Length; i < length; i++)
			{
				Touch t = touches[i];
				if (t.phase == TouchPhase.Began)
				{
					if (this.pause.HitTest(t.position))
					{
						if (PlayerPrefs.GetInt("Sound") == 0)
						{
							this.audio.PlayOneShot(this.button_click);
						}
						this.pause.texture = this.pauseSelectors[1];
					}
					else if (this.resume.HitTest(t.position))
					{
						if (PlayerPrefs.GetInt("Sound") == 0)
						{
							this.audio.PlayOneShot(this.button_click);
						}
						this.resume.texture = this.resumeSelectors[1];
					}
					else if (this.quit.HitTest(t.position))
					{
						if (PlayerPrefs.GetInt("Sound") == 0)
						{
							this.audio.PlayOneShot(this.button_click);
						}
						this.quit.texture = this.quitSelectors[1];
					}
					else if (this.rePlay.HitTest(t.position))
					{
						if (PlayerPrefs.GetInt("Sound") == 0)
						{
							this.audio.PlayOneShot(this.button_click);
						}
						this.rePlay.texture = this.replaySelectors[1];
					}
				}
				else if (t.phase == TouchPhase.Ended)
				{
					if (this.pause.HitTest(t.position))
					{
						// Pausing is refused after game over and while isPaused is already true.
						if (GameManager.is_game_over == false)
						{
							if (Pause.isPaused == false)
							{
								StartCoroutine(PauseMenu());
							}
						}
					}
					else if (this.resume.HitTest(t.position))
					{
						// Resume stops a PauseMenu still waiting and undoes everything it changed:
						// time scale, volume, flag, window, HUD, text, pause icon and missions.
						this.StopAllCoroutines();
						Time.timeScale = 1f;
						AudioListener.volume = 1f;
						Pause.isPaused = false;
						this.pasuseWindow.active = false;
						this.pasuseWindow.transform.position = new Vector3(0.5f, 1.5f, 0f);
						this.HUD.SetActive(true);
						this.text.SetActive(true);
						this.pauseTexture.enabled = true;
						this.missions.SetActive(true);
					}
					else if (this.quit.HitTest(t.position))
					{
						Time.timeScale = 1f;
						AudioListener.volume = 1f;
						Pause.isPaused = false;
						this.pasuseWindow.active = false;
						this.pasuseWindow.transform.position = new Vector3(0.5f, 1.5f, 0f);
						// Quit and replay both find a scene object named UnityShowAds to request
						// an ad. If it is absent, Find returns null and this call throws before
						// the scene loads.
						GameObject.Find("UnityShowAds").SendMessage("showAdsAdmob");
						Application.LoadLevel("MainMenuTheCity");
					}
					else if (this.rePlay.HitTest(t.position))
					{
						Time.timeScale = 1f;
						AudioListener.volume = 1f;
						Pause.isPaused = false;
						this.pasuseWindow.active = false;
						this.pasuseWindow.transform.position = new Vector3(0.5f, 1.5f, 0f);
						GameObject.Find("UnityShowAds").SendMessage("showAdsAdmob");
						// Replay reloads the current scene by its build index.
						Application.LoadLevel(Application.loadedLevel);
					}
					// Every ended touch resets all four buttons, whether or not it hit one.
					this.pause.texture = this.pauseSelectors[0];
					this.resume.texture = this.resumeSelectors[0];
					this.quit.texture = this.quitSelectors[0];
					this.rePlay.texture = this.replaySelectors[0];
				}
			}
		}
	}

	public virtual IEnumerator PauseMenu()
	{
		this.pasuseWindow.active = true;
		AudioListener.volume = 0f;
		this.pasuseWindow.transform.position = new Vector3(0.5f, 0.5f, 0f);
		// WaitForSeconds uses scaled time, which is still 1 here, so this delay is a real 0.2 s.
		yield return new WaitForSeconds(0.2f);
		// Time is slowed to 0.001 rather than 0, so scaled-time waits still elapse, only 1000
		// times slower.
		Time.timeScale = 0.001f;
		Pause.isPaused = true;
		Debug.Log("Time" + Pause.isPaused);
		this.HUD.SetActive(false);
		this.text.SetActive(false);
		this.pauseTexture.enabled = false;
		this.missions.SetActive(false);
	}

	public virtual void Main()
	{
	}
}
