using System;
using UnityEngine;

[Serializable]
public class Task : MonoBehaviour
{
	public  GUITexture replay;

	public  GUITexture next;

	public  int i;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Replay reloads the currently loaded scene; next saves the following level, up to the last
		// (9), and loads its scene as SelectLevel does. Mouse button 0 also fires for touches by
		// default.
		if (Input.GetMouseButtonDown(0) && this.replay.HitTest(Input.mousePosition))
		{
			Application.LoadLevel(Application.loadedLevel);
		}
		if (Input.GetMouseButtonDown(0) && this.next.HitTest(Input.mousePosition))
		{
			PlayerPrefs.SetInt("level", Mathf.Min(PlayerPrefs.GetInt("level") + 1, 9));
			Application.LoadLevel(PlayerPrefs.GetInt("level") <= 4 ? "TheCity1" : "TheCity2");
		}
	}

	public virtual void Main()
	{
	}
}
