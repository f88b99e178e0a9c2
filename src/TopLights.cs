using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TopLights : MonoBehaviour
{
	private  bool on;

	private bool flashing;

	public  Light Redlight;

	public  Light Bluelight;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// One coroutine at a time: the next starts once the last has flipped on.
		if (!this.flashing)
		{
			StartCoroutine(LightOnOff());
		}
	}

	/// <summary>
	/// Deactivating the object stops its coroutine, so the next may start once it is active again.
	/// </summary>
	public virtual void OnDisable()
	{
		this.flashing = false;
	}

	/// <summary>
	/// Either sets red to 0 and, after 0.3 s, blue to 4, or sets red to 4 and, after 0.5 s, blue to
	/// 0.
	/// </summary>
	public virtual IEnumerator LightOnOff()
	{
		this.flashing = true;
		if (this.on == true)
		{
			this.Redlight.intensity = 0f;
			yield return new WaitForSeconds(0.3f);
			this.Bluelight.intensity = 4f;
			this.on = false;
		}
		else
		{
			this.Redlight.intensity = 4f;
			yield return new WaitForSeconds(0.5f);
			this.Bluelight.intensity = 0f;
			this.on = true;
		}
		this.flashing = false;
	}

	public virtual void Main()
	{
	}
}
