using System;
using UnityEngine;

/// <summary>
/// A point on a traffic car's route. The scene links each waypoint to the next; the one marked
/// isStart is where every car begins.
/// </summary>
[Serializable]
public class WayPoint : MonoBehaviour
{
	[NonSerialized]
	public static WayPoint start;

	public bool isStart;

	public WayPoint next;

	public virtual void Awake()
	{
		if (this.isStart)
		{
			WayPoint.start = this;
		}
	}

	/// <summary>
	/// A car steers for this waypoint, and for the next once it is within 10 units of this one.
	/// </summary>
	public virtual Vector3 CalculateTargetPosition(Vector3 position)
	{
		if (Vector3.Distance(position, this.transform.position) < 10)
		{
			return this.next.transform.position;
		}
		return this.transform.position;
	}

	/// <summary>
	/// The level rotation that turns a car at position to face this waypoint.
	/// </summary>
	public virtual Quaternion CalculateTargetRotation(Vector3 position)
	{
		return WayPoint.Facing(position, this.transform.position);
	}

	/// <summary>
	/// Used within 10 units of this waypoint, where facing it is unreliable: faces the next one.
	/// </summary>
	public virtual Quaternion CalculateTargetRotation2(Vector3 position)
	{
		return WayPoint.Facing(position, this.next.transform.position);
	}

	private static Quaternion Facing(Vector3 from, Vector3 to)
	{
		// Atan2(x, z) in degrees is the turn about y from the z axis, as in AI_Script.
		return Quaternion.Euler(0f, Mathf.Atan2(to.x - from.x, to.z - from.z) * Mathf.Rad2Deg, 0f);
	}
}
