/*
 * Runs one timed mission chosen by the saved level. Start applies the audio settings, hides every
 * mission and instruction object, and activates the chosen mission with its time limit. It shows
 * that mission's instruction for five seconds, then starts the countdown by clearing instrution
 * and setting ScrnTap. Update counts down, shows minutes and seconds, and ends the game. It fails
 * when time runs out and succeeds when the static checkPoint counter reaches the level's target.
 * Either ending nearly freezes time, hides the HUD and sets is_game_over, which GameOver reads.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GameManager : MonoBehaviour
{
	public float completionTime;

	public GameObject taskComp;

	public GameObject taskFail;

	public GameObject[] missions;

	public GUIText timer;

	/// <summary>
	/// GameOver only handles touches while this is true; here it also stops the countdown.
	/// </summary>
	[NonSerialized]
	public static bool is_game_over;

	[NonSerialized]
	public static int i;

	/// <summary>
	/// The countdown only runs while this is true; set at the end of Start and cleared by either
	/// ending.
	/// </summary>
	[NonSerialized]
	public static bool ScrnTap;

	[NonSerialized]
	public static int checkPoint = 7;

	/// <summary>
	/// Level index read from PlayerPrefs "level"; branches exist for 0 to 9.
	/// </summary>
	private int mission_Status;

	/// <summary>
	/// Update does nothing at all while this stays true.
	/// </summary>
	public bool instrution;

	public GUIText[] Inst;

	public GameObject HUD;

	public GameObject text;

	public GUITexture pauseTexture;

	public GameObject bg_Music;

	public GameObject bus_sound;

	public GameManager()
	{
		this.completionTime = 90f;
		this.instrution = true;
	}

	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so the five second instruction wait does not
	/// block other scripts.
	/// </summary>
	public virtual IEnumerator Start()
	{
		GameManager.is_game_over = false;
		GameManager.ScrnTap = false;
		// GetInt returns 0 for a missing key, so music is on unless "MusicON" is stored as
		// non-zero.
		if (PlayerPrefs.GetInt("MusicON") == 0)
		{
			this.bg_Music.SetActive(true);
		}
		else
		{
			this.bg_Music.SetActive(false);
		}
		// A stored "Sound" value other than 0 or 1 leaves bus_sound as it was in the scene.
		if (PlayerPrefs.GetInt("Sound") == 0)
		{
			this.bus_sound.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("Sound") == 1)
		{
			this.bus_sound.SetActive(false);
		}
		// Static fields outlive a scene reload, so the counter must be zeroed for each new
		// attempt.
		GameManager.checkPoint = 0;
		int i = 0;
		while (i < this.missions.Length)
		{
			this.missions[i].active = false;
			i++;
		}
		int j = 0;
		while (j < this.Inst.Length)
		{
			this.Inst[j].active = false;
			j++;
		}
		// Both endings leave timeScale at 0.01, and it carries across scene loads, so normal speed
		// is restored here.
		Time.timeScale = 1f;
		this.taskFail.active = false;
		this.taskComp.active = false;
		// A level outside 0–9 activates nothing and leaves instrution true, so Update never runs
		// the timer.
		this.mission_Status = PlayerPrefs.GetInt("level");
		Debug.Log(this.mission_Status);
		// Time limits in seconds by level: 0→120, 1→150, 2→240, 3→270, 4→300, 5→180, 6→240, 7→270,
		// 8→300, 9→300.
		if (this.mission_Status == 0)
		{
			this.missions[0].active = true;
			this.completionTime = 120f;
			this.Inst[0].active = true;
			yield return new WaitForSeconds(5f);
			this.Inst[0].active = false;
			this.instrution = false;
		}
		else if (this.mission_Status == 1)
		{
			this.missions[1].active = true;
			this.completionTime = 150f;
			this.Inst[1].active = true;
			yield return new WaitForSeconds(5f);
			this.Inst[1].active = false;
			this.instrution = false;
		}
		else if (this.mission_Status == 2)
		{
			this.missions[2].active = true;
			this.completionTime = 240f;
			this.Inst[2].active = true;
			yield return new WaitForSeconds(5f);
			this.Inst[2].active = false;
			this.instrution = false;
		}
		else if (this.mission_Status == 3)
		{
			this.missions[3].active = true;
			this.completionTime = 270f;
			this.Inst[3].active = true;
			yield return new WaitForSeconds(5f);
			this.Inst[3].active = false;
			this.instrution = false;
		}
		else if (this.mission_Status == 4)
		{
			this.missions[4].active = true;
			this.completionTime = 300f;
			this.Inst[4].active = true;
			yield return new WaitForSeconds(5f);
			this.Inst[4].active = false;
			this.instrution = false;
		}
		else if (this.mission_Status == 5)
		{
			this.missions[5].active = true;
			this.completionTime = 180f;
			this.Inst[5].active = true;
			yield return new WaitForSeconds(5f);
			this.Inst[5].active = false;
			this.instrution = false;
		}
		else if (this.mission_Status == 6)
		{
			this.missions[6].active = true;
			this.completionTime = 240f;
			this.Inst[6].active = true;
			yield return new WaitForSeconds(5f);
			this.Inst[6].active = false;
			this.instrution = false;
		}
		else if (this.mission_Status == 7)
		{
			this.missions[7].active = true;
			this.completionTime = 270f;
			this.Inst[7].active = true;
			yield return new WaitForSeconds(5f);
			this.Inst[7].active = false;
			this.instrution = false;
		}
		else if (this.mission_Status == 8)
		{
			this.missions[8].active = true;
			this.completionTime = 300f;
			this.Inst[8].active = true;
			yield return new WaitForSeconds(5f);
			this.Inst[8].active = false;
			this.instrution = false;
		}
		else if (this.mission_Status == 9)
		{
			this.missions[9].active = true;
			this.completionTime = 300f;
			this.Inst[9].active = true;
			yield return new WaitForSeconds(5f);
			this.Inst[9].active = false;
			this.instrution = false;
		}
		GameManager.ScrnTap = true;
		yield break;
	}

	public virtual void Update()
	{
		if (!this.instrution)
		{
			// Time.deltaTime is scaled, so the countdown also slows with timeScale.
			if (!GameManager.is_game_over)
			{
				if (GameManager.ScrnTap)
				{
					this.completionTime -= Time.deltaTime;
				}
			}
			// Whole minutes and leftover whole seconds: 125.7 gives "02 : 05".
			this.timer.text = string.Format("{0:00} : {1:00}", (int)(this.completionTime / 60f), (int)(this.completionTime % 60f));
			int index;
			// Clamping to 0 makes the display read "00 : 00" and blocks the success checks below,
			// which need time above 0.
			if (this.completionTime <= 0)
			{
				this.taskFail.active = true;
				this.bus_sound.SetActive(false);
				Time.timeScale = 0.01f;
				this.completionTime = 0f;
				GameManager.is_game_over = true;
				GameManager.ScrnTap = false;
				this.HUD.SetActive(false);
				this.text.SetActive(false);
				this.pauseTexture.enabled = false;
				index = 0;
				while (index < this.missions.Length)
				{
					this.missions[index].active = false;
					index++;
				}
			}
			// Checkpoints needed by level: 0→2, 1→3, 2→5, 3→6, 4→7, 5→8, 6→9, 7→10, 8→11, 9→12.
			// The count must equal the target exactly.
			if (this.mission_Status == 0)
			{
				if (GameManager.checkPoint == 2 && this.completionTime > 0)
				{
					// Sends "showAds" to the scene object named "UnityShowAds".
					GameObject.Find("UnityShowAds").SendMessage("showAds");
					this.taskComp.active = true;
					this.bus_sound.SetActive(false);
					this.setPlayerprefValue(this.mission_Status);
					// Zeroing the counter keeps this branch from running again on later frames, so
					// progress is saved only once.
					GameManager.checkPoint = 0;
					Time.timeScale = 0.01f;
					GameManager.is_game_over = true;
					GameManager.ScrnTap = false;
					this.HUD.SetActive(false);
					this.text.SetActive(false);
					this.pauseTexture.enabled = false;
					this.missions[0].active = false;
					// Returns so no other level's check runs in the same frame.
					return;
				}
			}
			if (this.mission_Status == 1)
			{
				if (GameManager.checkPoint == 3 && this.completionTime > 0)
				{
					GameObject.Find("UnityShowAds").SendMessage("showAds");
					this.taskComp.active = true;
					this.setPlayerprefValue(this.mission_Status);
					GameManager.checkPoint = 0;
					Time.timeScale = 0.01f;
					GameManager.is_game_over = true;
					GameManager.ScrnTap = false;
					this.HUD.SetActive(false);
					this.text.SetActive(false);
					this.pauseTexture.enabled = false;
					this.missions[1].active = false;
					return;
				}
			}
			if (this.mission_Status == 2)
			{
				if (GameManager.checkPoint == 5 && this.completionTime > 0)
				{
					GameObject.Find("UnityShowAds").SendMessage("showAds");
					this.taskComp.active = true;
					this.setPlayerprefValue(this.mission_Status);
					GameManager.checkPoint = 0;
					Time.timeScale = 0.01f;
					GameManager.is_game_over = true;
					GameManager.ScrnTap = false;
					this.HUD.SetActive(false);
					this.text.SetActive(false);
					this.pauseTexture.enabled = false;
					this.missions[2].active = false;
					return;
				}
			}
			if (this.mission_Status == 3)
			{
				if (GameManager.checkPoint == 6 && this.completionTime > 0)
				{
					GameObject.Find("UnityShowAds").SendMessage("showAds");
					this.taskComp.active = true;
					this.setPlayerprefValue(this.mission_Status);
					GameManager.checkPoint = 0;
					Time.timeScale = 0.01f;
					GameManager.is_game_over = true;
					GameManager.ScrnTap = false;
					this.HUD.SetActive(false);
					this.text.SetActive(false);
					this.pauseTexture.enabled = false;
					this.missions[3].active = false;
					return;
				}
			}
			if (this.mission_Status == 4)
			{
				if (GameManager.checkPoint == 7 && this.completionTime > 0)
				{
					GameObject.Find("UnityShowAds").SendMessage("showAds");
					this.taskComp.active = true;
					this.setPlayerprefValue(this.mission_Status);
					GameManager.checkPoint = 0;
					Time.timeScale = 0.01f;
					GameManager.is_game_over = true;
					GameManager.ScrnTap = false;
					this.HUD.SetActive(false);
					this.text.SetActive(false);
					this.pauseTexture.enabled = false;
					this.missions[4].active = false;
					return;
				}
			}
			if (this.mission_Status == 5)
			{
				if (GameManager.checkPoint == 8 && this.completionTime > 0)
				{
					GameObject.Find("UnityShowAds").SendMessage("showAds");
					this.taskComp.active = true;
					this.setPlayerprefValue(this.mission_Status);
					GameManager.checkPoint = 0;
					Time.timeScale = 0.01f;
					GameManager.is_game_over = true;
					GameManager.ScrnTap = false;
					this.HUD.SetActive(false);
					this.text.SetActive(false);
					this.pauseTexture.enabled = false;
					this.missions[5].active = false;
					return;
				}
			}
			if (this.mission_Status == 6)
			{
				if (GameManager.checkPoint == 9 && this.completionTime > 0)
				{
					GameObject.Find("UnityShowAds").SendMessage("showAds");
					this.taskComp.active = true;
					this.setPlayerprefValue(this.mission_Status);
					GameManager.checkPoint = 0;
					Time.timeScale = 0.01f;
					GameManager.is_game_over = true;
					GameManager.ScrnTap = false;
					this.HUD.SetActive(false);
					this.text.SetActive(false);
					this.pauseTexture.enabled = false;
					this.missions[6].active = false;
					return;
				}
			}
			if (this.mission_Status == 7)
			{
				if (GameManager.checkPoint == 10 && this.completionTime > 0)
				{
					GameObject.Find("UnityShowAds").SendMessage("showAds");
					this.taskComp.active = true;
					this.setPlayerprefValue(this.mission_Status);
					GameManager.checkPoint = 0;
					Time.timeScale = 0.01f;
					GameManager.is_game_over = true;
					GameManager.ScrnTap = false;
					this.HUD.SetActive(false);
					this.text.SetActive(false);
					this.pauseTexture.enabled = false;
					this.missions[7].active = false;
					return;
				}
			}
			if (this.mission_Status == 8)
			{
				if (GameManager.checkPoint == 11 && this.completionTime > 0)
				{
					GameObject.Find("UnityShowAds").SendMessage("showAds");
					this.taskComp.active = true;
					this.setPlayerprefValue(this.mission_Status);
					GameManager.checkPoint = 0;
					Time.timeScale = 0.01f;
					GameManager.is_game_over = true;
					GameManager.ScrnTap = false;
					this.HUD.SetActive(false);
					this.text.SetActive(false);
					this.pauseTexture.enabled = false;
					this.missions[8].active = false;
					return;
				}
			}
			if (this.mission_Status == 9 && GameManager.checkPoint == 12 && this.completionTime > 0)
			{
				GameObject.Find("UnityShowAds").SendMessage("showAds");
				this.taskComp.active = true;
				this.setPlayerprefValue(this.mission_Status);
				GameManager.checkPoint = 0;
				Time.timeScale = 0.01f;
				GameManager.is_game_over = true;
				GameManager.ScrnTap = false;
				this.HUD.SetActive(false);
				this.text.SetActive(false);
				this.pauseTexture.enabled = false;
				this.missions[9].active = false;
				return;
			}
		}
	}

	/// <summary>
	/// Raises the saved "MissionClear" count by one only when the finished level is at or above it.
	/// With 3 stored, clearing level 3 gives 4, while replaying level 1 leaves 3. The else branch
	/// writes back the same value.
	/// </summary>
	public virtual void setPlayerprefValue(int level)
	{
		if (PlayerPrefs.GetInt("MissionClear") <= level)
		{
			PlayerPrefs.SetInt("MissionClear", PlayerPrefs.GetInt("MissionClear") + 1);
		}
		else
		{
			PlayerPrefs.SetInt("MissionClear", PlayerPrefs.GetInt("MissionClear"));
		}
	}
}
