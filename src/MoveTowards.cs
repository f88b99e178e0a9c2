/*
 * Moves the object toward a fixed world point at speed units per second. On arrival, if
 * willMoveBack is set, it heads toward a point 50 units further along z and destroys itself there.
 * With TruckSoundController set, it holds still for its first 6 seconds. With isOnControl set, it
 * disables this component after timeToStop seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MoveTowards : MonoBehaviour
{
	public  Vector3 target;

	private  float step;

	public  float speed;

	public  bool willMoveBack;

	public  bool isOnEnemy;

	public  bool isOnControl;

	public  bool TruckSoundController;

	public  float timeToStop;

	private bool towardsTarget;

	private bool towardsInitial;

	/// <summary>
	/// Moving toward the target is the default; Start can hold it off.
	/// </summary>
	public MoveTowards()
	{
		this.towardsTarget = true;
	}

	public virtual void Start()
	{
		if (this.TruckSoundController)
		{
			this.towardsTarget = false;
			StartCoroutine(GivePauseForSound());
		}
	}

	public virtual IEnumerator GivePauseForSound()
	{
		yield return new WaitForSeconds(6f);
		this.towardsTarget = true;
	}

	public virtual void Update()
	{
		this.step = this.speed * Time.deltaTime;
		if (this.towardsTarget)
		{
			Vector3 directionOfTravel = this.target - this.transform.position;
			// Exact zero is reached because Vector3.MoveTowards lands on the target once it is
			// within one step, so the switch to returning happens the frame after arrival.
			if (directionOfTravel == Vector3.zero)
			{
				this.towardsTarget = false;
				this.towardsInitial = true;
			}
			this.transform.position = Vector3.MoveTowards(this.transform.position, this.target, this.step);
		}
		if (this.isOnControl)
		{
			// This runs every frame while the flag is set, so a new StopMoving coroutine starts
			// each frame; the first to finish disables the component.
			StartCoroutine(StopMoving());
		}
		if (this.willMoveBack && this.towardsInitial)
		{
			Vector3 directionOfTravel = this.target + new Vector3(0f, 0f, 50f) - this.transform.position;
			if (directionOfTravel == Vector3.zero)
			{
				this.Die();
			}
			// Each frame starts another coroutine that moves one step after 3 s, so the return
			// begins about 3 s after arrival and then moves one step per frame.
			StartCoroutine(MoveBackToInitial());
		}
	}

	public virtual void Die()
	{
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual IEnumerator MoveBackToInitial()
	{
		yield return new WaitForSeconds(3f);
		this.transform.position = Vector3.MoveTowards(this.transform.position, this.target + new Vector3(0f, 0f, 50f), this.step);
	}

	public virtual IEnumerator StopMoving()
	{
		yield return new WaitForSeconds(this.timeToStop);
		this.gameObject.GetComponent<MoveTowards>().enabled = false;
	}

	public virtual void Main()
	{
	}
}
