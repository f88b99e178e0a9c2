/*
 * A checkpoint zone that halts the bus and walks two officers toward it. After the bus has stayed
 * inside for stayTime seconds, it restores the bus controls, increments the shared checkpoint
 * count and destroys itself. Entering switches the main camera to smooth follow. The bus object
 * must carry the "Bus" tag.
 */
using System;
using UnityEngine;

[Serializable]
public class Trigger : MonoBehaviour
{
	public  GameObject child;

	public  float stayTime;

	public  CarControl busControl;

	public  GameObject[] policeofficers;

	private int GearInput;

	private  bool CalledOnce;

	public  Animator[] animator;

	public Trigger()
	{
		this.stayTime = 3;
		this.GearInput = 1;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (this.stayTime < 0)
		{
			this.stayTime = 0;
		}
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Bus")
		{
			this.child.animation.Stop();
			GameObject.Find("Main Camera").GetComponent<CamMouseOrbit>().enabled = false;
			GameObject.Find("Main Camera").GetComponent<CamFixTo>().enabled = false;
			GameObject.Find("Main Camera").GetComponent<CamSmoothFollow>().enabled = true;
		}
	}

	public virtual void OnTriggerStay(Collider col)
	{
		if (col.gameObject.tag == "Bus")
		{
			this.stayTime -= Time.deltaTime;
			// With the default stayTime of 3 this is true from the first stay frame; a larger
			// inspector value, e.g. 8, lets the bus sit inside about 3 s before it is stopped.
			if (this.stayTime <= 5)
			{
				this.BusStop();
				this.policeofficers[0].GetComponent<MoveTowardsBus>().enabled = true;
				this.policeofficers[1].GetComponent<MoveTowardsBus>().enabled = true;
				this.policeofficers[0].animation.Play("maleWalk");
				this.policeofficers[1].animation.Play("walk");
				if (this.stayTime <= 0)
				{
					GameManager.checkPoint++;
					this.BusStart();
					Debug.Log("checkPoint =" + GameManager.checkPoint);
					UnityEngine.Object.Destroy(this.gameObject);
				}
			}
		}
	}

	public virtual void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag == "Bus")
		{
			this.CalledOnce = false;
		}
	}

	public virtual void BusStop()
	{
		// CalledOnce keeps the gear saved on the first call, because a later call would read the
		// gear already set to 0; leaving the zone clears the flag.
		if (this.CalledOnce == false)
		{
			this.busControl.motorInput = 0;
			this.busControl.brakeInput = 1;
			this.busControl.handbrakeInput = 1;
			this.GearInput = this.busControl.gearInput;
			Debug.Log(this.GearInput);
			this.busControl.gearInput = 0;
			this.CalledOnce = true;
		}
	}

	public virtual void BusStart()
	{
		this.busControl.motorInput = 0;
		this.busControl.brakeInput = 0;
		this.busControl.handbrakeInput = 0;
		this.busControl.gearInput = this.GearInput;
	}

	public virtual void Main()
	{
	}
}
