using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TopLights : MonoBehaviour
{
	private  bool on;

	public  Light Redlight;

	public  Light Bluelight;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// A new coroutine starts every frame, so many overlap. Each one reads on at its start and
		// flips it after its wait.
		StartCoroutine(LightOnOff());
	}

	/// <summary>
	/// Either sets red to 0 and, after 0.3 s, blue to 4, or sets red to 4 and, after 0.5 s, blue to
	/// 0.
	/// </summary>
	public virtual IEnumerator LightOnOff()
	{
		if (this.on == true)
		{
			this.Redlight.intensity = (float)0;
			yield return new WaitForSeconds(0.3f);
			this.Bluelight.intensity = (float)4;
			this.on = false;
		}
		else
		{
			this.Redlight.intensity = (float)4;
			yield return new WaitForSeconds(0.5f);
			this.Bluelight.intensity = (float)0;
			this.on = true;
		}
	}

	public virtual void Main()
	{
	}
}
