/*
 * Each frame aims the attached agent at the target again, and plays the walking animation while
 * more than 8 units of path remain, or the firing animation otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class NavMesh : MonoBehaviour
{
	public  GameObject target;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		UnityEngine.NavMeshAgent nav = this.gameObject.GetComponent<UnityEngine.NavMeshAgent>();
		nav.SetDestination(this.target.transform.position);
		if (nav.remainingDistance > 8)
		{
			this.animation.Play("Walking");
		}
		else
		{
			this.animation.Play("Fire_standing");
		}
	}

	public virtual void Main()
	{
	}
}
