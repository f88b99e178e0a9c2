/*
 * Hides its own GameObject when any collider tagged "Bus" enters its trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class EnterBus : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Bus")
		{
			base.gameObject.SetActive(false);
		}
	}
}
