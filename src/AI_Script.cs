/*
 * Drives a computer-controlled car along a chain of waypoints. Each FixedUpdate picks a target,
 * and UpdateWithTargetPosition turns the front wheels toward it. It pushes the body forward only
 * if OnCollisionStay reported a wheel contact since the previous step. OnTriggerEnter moves to the
 * next waypoint when the active one's collider is entered. Update casts rays ahead to toggle
 * avoiding and, when the car is slower than 4, starts ResetCar to turn it after 3 seconds. Static
 * fields hold race position and finish time for all instances.
 */
using System;
using UnityEngine;

[Serializable]
public class AI_Script : MonoBehaviour
{
	public Transform frontLeftWheel;

	public Transform frontRightWheel;

	public Transform backLeftWheel;

	public Transform backRightWheel;

	public GameObject PlayerCar;

	public float wheelForce;

	[NonSerialized]
	public static int carPosition;

	[NonSerialized]
	public static int position;

	/// <summary>
	/// Cleared in Start and filled by FinishTime from timeCount.
	/// </summary>
	[NonSerialized]
	public static float RaceFinishTime;

	/// <summary>
	/// Set by OnCollisionStay when any of the four wheel transforms touches something, and cleared
	/// at the end of each UpdateWithTargetPosition, so drive force needs a fresh contact report
	/// every physics step.
	/// </summary>
	private bool hasWheelContact;

	private float steerMaxAngle;

	private WayPoint activeWayPoint;

	private Transform TempPosition;

	private bool gameFinished;

	private bool collion;

	private float _originalRotX;

	private float _originalRotZ;

	private bool avoiding;

	private bool reset;

	/// <summary>
	/// Latch of 0 or 1 that lets only one "Body" ray hit toggle avoiding per waypoint.
	/// </summary>
	private int bodySeen;

	/// <summary>
	/// Set to 1 here and on every FixedUpdate that is not avoiding; ResetCar only rotates the car
	/// while it is 1.
	/// </summary>
	private int route;

	private bool slow;

	[HideInInspector]
	public int layerMask;

	private int time;

	private float timeCount;

	public AI_Script()
	{
		wheelForce = 120f;
		steerMaxAngle = 25f;
		route = 1;
		layerMask = 256;
	}

	public virtual void Start()
	{
		AI_Script.RaceFinishTime = 0f;
		AI_Script.position = 0;
		this.activeWayPoint = WayPoint.start;
		// Centre of mass at the body origin and an inertia tensor of (1, 1, 2) times mass, so a
		// 1000 mass gives (1000, 1000, 2000) and the car resists roll about its forward axis twice
		// as much as yaw or pitch.
		base.rigidbody.centerOfMass = Vector3.zero;
		base.rigidbody.inertiaTensorRotation = Quaternion.identity;
		base.rigidbody.inertiaTensor = new Vector3(1f, 1f, 2f) * base.rigidbody.mass;
		// These are quaternion components, not Euler angles.
		this._originalRotX = base.transform.rotation.x;
		this._originalRotZ = base.transform.rotation.z;
	}

	public virtual void UpdateWithTargetPosition(Vector3 target)
	{
		if (!this.gameFinished)
		{
			Vector3 localTarget = base.transform.InverseTransformPoint(target);
			// Atan2(x, z) gives the target's bearing from the car's forward axis in radians, and
			// Rad2Deg turns it into degrees. For example, a local target at (1, 0, 1) gives 45°,
			// which the clamp limits to 25°.
			float steerAngle = Mathf.Atan2(localTarget.x, localTarget.z);
			steerAngle *= Mathf.Rad2Deg;
			steerAngle = Mathf.Clamp(steerAngle, -this.steerMaxAngle, this.steerMaxAngle);
			this.frontLeftWheel.localEulerAngles = new Vector3(0f, steerAngle, 0f);
			this.frontRightWheel.localEulerAngles = new Vector3(0f, steerAngle, 0f);
			// Drag returns to 0 every step and is only raised to 4 for a sharp, fast turn: a 20°
			// steer at speed 12 gives drag 4, while 20° at speed 8 keeps 0.
			base.rigidbody.drag = 0f;
			if (this.hasWheelContact)
			{
				// Pushes along the car's local forward axis, 120 by default.
				base.rigidbody.AddRelativeForce(0f, 0f, this.wheelForce);
				if (Mathf.Abs(steerAngle) > 18f)
				{
					if (base.rigidbody.velocity.magnitude > 10f)
					{
						base.rigidbody.drag = 4f;
					}
				}
			}
			Debug.DrawLine(base.transform.position, target);
			this.hasWheelContact = false;
		}
	}

	public virtual void FixedUpdate()
	{
		// Seconds since the level began, less time and 1; with time at 0, Time.time 30 gives 29.
		this.timeCount = Time.time - this.time - 1;
		// While avoiding is set, the car steers for its current waypoint itself, not the one past it.
		Vector3 target = this.activeWayPoint.transform.position;
		if (!this.avoiding)
		{
			target = this.activeWayPoint.CalculateTargetPosition(base.transform.position);
			this.route = 1;
		}
		this.UpdateWithTargetPosition(target);
	}

	public virtual void OnTriggerEnter(Collider triggerWaypoint)
	{
		// Only the active waypoint's collider counts, so waypoints must be entered in chain order.
		if (this.activeWayPoint.collider == triggerWaypoint && !this.gameFinished)
		{
			// Enables ResetCar from the first waypoint reached onward.
			this.reset = true;
			this.activeWayPoint = this.activeWayPoint.next;
			this.bodySeen = 0;
		}
	}

	public virtual void Update()
	{
		// Raycast normalises the direction, so the 40 scale has no effect; the 40 passed as
		// maximum distance sets the reach.
		Vector3 rayDirection = base.transform.forward * 40f;
		RaycastHit hit = default(RaycastHit);
		// Rays start 0.6 above each front wheel, reach 40 units ahead and only hit layer 8 (mask
		// 256). A "Body" hit toggles avoiding. bodySeen stops a second toggle until OnTriggerEnter
		// resets it at the next waypoint.
		if (Physics.Raycast(new Vector3(this.frontLeftWheel.transform.position.x, this.frontLeftWheel.transform.position.y + 0.6f, this.frontLeftWheel.transform.position.z), rayDirection, out hit, 40f, this.layerMask) && hit.collider.gameObject.name == "Body" && this.bodySeen == 0)
		{
			if (this.avoiding)
			{
				this.avoiding = false;
			}
			else
			{
				this.avoiding = true;
			}
			this.bodySeen = 1;
		}
		if (Physics.Raycast(new Vector3(this.frontRightWheel.transform.position.x, this.frontRightWheel.transform.position.y + 0.6f, this.frontRightWheel.transform.position.z), rayDirection, out hit, 40f, this.layerMask) && hit.collider.gameObject.name == "Body" && this.bodySeen == 0)
		{
			if (this.avoiding)
			{
				this.avoiding = false;
			}
			else
			{
				this.avoiding = true;
			}
			this.bodySeen = 1;
		}
		// Starts a new ResetCar on every frame the speed is below 4; each one waits 3 seconds on
		// its own.
		if (!(base.rigidbody.velocity.magnitude >= 4f))
		{
			base.StartCoroutine(this.ResetCar());
		}
	}

	public virtual void OnCollisionStay(Collision collision)
	{
		ContactPoint[] contacts = collision.contacts;
		for (int i = 0; i < contacts.Length; i++)
		{
			ContactPoint contact = contacts[i];
			if (contact.thisCollider.transform == this.frontLeftWheel)
			{
				this.hasWheelContact = true;
			}
			if (contact.thisCollider.transform == this.frontRightWheel)
			{
				this.hasWheelContact = true;
			}
			if (contact.thisCollider.transform == this.backLeftWheel)
			{
				this.hasWheelContact = true;
			}
			if (contact.thisCollider.transform == this.backRightWheel)
			{
				this.hasWheelContact = true;
			}
		}
	}

	/// <summary>
	/// When the other collider is named "FL_Collider", throws the player car sideways: 8 if it sits
	/// at or right of this car on x, -10 if left. It keeps its z velocity plus 5 and loses its y
	/// velocity. The two x tests exclude each other, so exactly one applies.
	/// </summary>
	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.collider.name == "FL_Collider")
		{
			if (this.PlayerCar.rigidbody.position.x >= base.rigidbody.position.x)
			{
				this.PlayerCar.rigidbody.velocity = new Vector3(8f, 0f, this.PlayerCar.rigidbody.velocity.z + 5f);
			}
			if (this.PlayerCar.rigidbody.position.x < base.rigidbody.position.x)
			{
				this.PlayerCar.rigidbody.velocity = new Vector3(-10f, 0f, this.PlayerCar.rigidbody.velocity.z + 5f);
			}
		}
	}

	/// <summary>
	/// Does nothing before the first waypoint is reached. The distance to the active waypoint is
	/// measured before the 3 second wait. At 10 or more the car takes CalculateTargetRotation, and
	/// closer it takes CalculateTargetRotation2.
	/// </summary>
	public virtual System.Collections.IEnumerator ResetCar()
	{
		if (this.reset)
		{
			if (Vector3.Distance(base.transform.position, this.activeWayPoint.transform.position) >= 10)
			{
				yield return new WaitForSeconds(3f);
				if (this.route == 1)
				{
					base.rigidbody.MoveRotation(this.activeWayPoint.CalculateTargetRotation(base.transform.position));
				}
			}
			else
			{
				yield return new WaitForSeconds(3f);
				if (this.route == 1)
				{
					base.rigidbody.MoveRotation(this.activeWayPoint.CalculateTargetRotation2(base.transform.position));
				}
			}
		}
	}

	public virtual void FinishTime()
	{
		AI_Script.RaceFinishTime = this.timeCount;
	}

	/// <summary>
	/// Zeroes linear velocity and turns off gravity; angular velocity is untouched.
	/// </summary>
	public virtual void stopCar()
	{
		base.rigidbody.velocity = Vector3.zero;
		base.gameObject.rigidbody.useGravity = false;
	}

	/// <summary>
	/// Sets the car that OnCollisionEnter pushes.
	/// </summary>
	public virtual void getPlayerCar(GameObject playerSelectedCar)
	{
		this.PlayerCar = playerSelectedCar;
	}
}
