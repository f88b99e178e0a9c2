using System;
using UnityEngine;

[Serializable]
public class ac : MonoBehaviour
{
	public  Transform currentTarget;

	public  Transform[] targets;

	private  UnityEngine.NavMeshAgent navigation;

	private int i;

	public  bool loop;

	public ac()
	{
		this.loop = true;
	}

	/// <summary>
	/// targets must be non-empty, because i starts at 0.
	/// </summary>
	public virtual void Start()
	{
		this.navigation = this.gameObject.GetComponent<UnityEngine.NavMeshAgent>();
		this.navigation.SetDestination(this.targets[this.i].transform.position);
	}

	public virtual void Update()
	{
		if (this.i < this.targets.Length)
		{
			this.patrol();
		}
		else if (this.loop)
		{
			this.i = 0;
		}
	}

	public virtual void patrol()
	{
		float distance = Vector3.Distance(this.targets[this.i].position, this.transform.position);
		this.currentTarget = this.targets[this.i];
		this.navigation.SetDestination(this.targets[this.i].transform.position);
		// Advances once within 6 units of the current target. Past the last one, Update starts
		// over when loop is set; otherwise the agent keeps heading to the last target.
		if (distance < 6)
		{
			this.i++;
		}
	}

	public virtual void Main()
	{
	}
}
