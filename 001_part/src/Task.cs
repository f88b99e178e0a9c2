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
		// Both buttons reload the currently loaded scene. Mouse button 0 also fires for touches by
		// default.
		if (Input.GetMouseButtonDown(0) && this.replay.HitTest(Input.mousePosition))
		{
			Application.LoadLevel(Application.loadedLevel);
		}
		if (Input.GetMouseButtonDown(0) && this.next.HitTest(Input.mousePosition))
		{
			Application.LoadLevel(Application.loadedLevel);
		}
	}

	public virtual void Main()
	{
	}
}
