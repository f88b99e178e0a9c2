/*
 * Each frame moves the object straight toward the target's current position by at most speed ×
 * deltaTime, and stops on it without overshooting.
 */
using System;
using UnityEngine;

[Serializable]
public class MoveTowardsBus : MonoBehaviour
{
	public  Transform target;

	public  float speed;

	public virtual void Update()
	{
		float step = this.speed * Time.deltaTime;
		this.transform.position = Vector3.MoveTowards(this.transform.position, this.target.position, step);
	}

	public virtual void Main()
	{
	}
}
