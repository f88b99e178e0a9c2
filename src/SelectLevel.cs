/*
 * Runs the level-selection screen. Start reads the highest cleared mission from PlayerPrefs and
 * requests ads. Update reveals the unlocked level buttons every frame and handles touches. A level
 * touch shows its pressed image on Began; on Ended it stores the index as "level" and, if that
 * level is unlocked, loads one of two city scenes. The back button and the Android escape key
 * return to the main menu.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SelectLevel : MonoBehaviour
{
	public  GUITexture back;

	public  GameObject laoding;

	public  GameObject Ads;

	public  GameObject[] lockedImg;

	public  GUITexture[] levels;

	public  Texture2D[] normalTexutre;

	public  Texture2D[] levelSecelctor;

	public  Texture2D[] backSecelctor;

	public  int unlocked;

	public  AudioClip button_click;

	private int a;

	private int k;

	public virtual void Start()
	{
		Time.timeScale = 1f;
		this.unlocked = PlayerPrefs.GetInt("MissionClear");
		this.laoding.active = false;
		// A ShowAd value of 0, or a missing key, shows a full ad. Any other value skips the ad
		// once and is reset to 0, so the next visit shows one.
		if (PlayerPrefs.GetInt("ShowAd", 0) == 0)
		{
			GameObject.Find("UnityShowAds").SendMessage("showAds");
		}
		else
		{
			PlayerPrefs.SetInt("ShowAd", 0);
		}
		GameObject.Find("UnityShowAds").SendMessage("showBanner");
	}

	public virtual void Update()
	{
		this.lock_unlock();
		if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
		{
			// Escape held over several frames starts one coroutine per frame, and each one loads
			// the menu after 0.2 s.
			StartCoroutine(level_to_load());
		}
		if (Input.touchCount > 0)
		{
			int i = 0;
			Touch[] touches = Input.touches;
			for (int length = touches.Length; i < length; i++)
			{
				Touch t = touches[i];
				if (t.phase == TouchPhase.Began)
				{
					// The level checks are not an else-if chain, so a touch over overlapping
					// buttons highlights each of them; level l uses pressed image
					// levelSecelctor[l].
					for (int l = 0; l < this.levels.Length; l++)
					{
						if (this.levels[l].HitTest(t.position))
						{
							this.levels[l].texture = this.levelSecelctor[l];
							if (PlayerPrefs.GetInt("Sound") == 0)
							{
								this.audio.PlayOneShot(this.button_click);
							}
						}
					}
					if (this.back.HitTest(t.position))
					{
						if (PlayerPrefs.GetInt("Sound") == 0)
						{
							this.audio.PlayOneShot(this.button_click);
						}
						this.back.texture = this.backSecelctor[1];
					}
				}
				else if (t.phase == TouchPhase.Ended)
				{
					for (int k = 0; k < this.levels.Length; k++)
					{
						if (this.levels[k].HitTest(t.position))
						{
							// The index is saved even for a locked level, but only k up to
							// unlocked loads a scene. Indices 0 to 4 load TheCity1 and 5 to 9 load
							// TheCity2; e.g. k 6 loads TheCity2. An unlocked k above 9 loads
							// nothing but still hides the banner.
							PlayerPrefs.SetInt("level", k);
							if (k <= this.unlocked)
							{
								if (k >= 0 && k <= 4)
								{
									this.Ads.active = false;
									Application.LoadLevel("TheCity1");
									this.laoding.active = true;
								}
								else if (k >= 5 && k <= 9)
								{
									this.Ads.active = false;
									Application.LoadLevel("TheCity2");
									this.laoding.active = true;
								}
								GameObject.Find("UnityShowAds").SendMessage("hideBanner");
							}
						}
					}
					if (this.back.HitTest(t.position))
					{
						this.Ads.active = false;
						Application.LoadLevel("MainMenuTheCity");
						this.laoding.active = true;
					}
					for (int lv = 0; lv < this.levels.Length; lv++)
					{
						this.levels[lv].texture = this.normalTexutre[lv];
					}
					this.back.texture = this.backSecelctor[0];
				}
			}
		}
	}

	public virtual void lock_unlock()
	{
		// The bound is inclusive: unlocked 2 reveals levels 0, 1 and 2, so both arrays need at
		// least unlocked + 1 entries.
		for (int i = 0; i <= this.unlocked; i++)
		{
			this.lockedImg[i].active = false;
			this.levels[i].active = true;
		}
	}

	public virtual IEnumerator level_to_load()
	{
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel("MainMenuTheCity");
	}

	public virtual void Main()
	{
	}
}
