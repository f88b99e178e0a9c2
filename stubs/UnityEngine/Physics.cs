// Stand-in for Unity 4's physics and navigation (UnityEngine): bodies that move by their forces,
// box colliders that report overlaps as trigger and collision messages, raycasts, and agents that
// walk straight to their destination. Plain: no gravity, no collision response, no torque, no
// navigation mesh. Only the members the scripts and the player call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public float mass = 1;

		public float drag;

		public Vector3 velocity;

		public bool useGravity = true;

		public Vector3 centerOfMass;

		public Vector3 inertiaTensor;

		public Quaternion inertiaTensorRotation;

		internal Vector3 force;

		public Vector3 position
		{
			get { return this.transform.position; }
			set { this.transform.position = value; }
		}

		/// <summary>
		/// A force in the body's own axes, applied at the next fixed step.
		/// </summary>
		public void AddRelativeForce(float x, float y, float z)
		{
			this.force = this.force + this.transform.rotation * new Vector3(x, y, z);
		}

		public void MoveRotation(Quaternion rotation)
		{
			this.transform.rotation = rotation;
		}
	}

	/// <summary>
	/// An axis-aligned box around its transform's position.
	/// </summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);

		public bool isTrigger;

		/// <summary>
		/// The Rigidbody on its own object or on the nearest parent that has one.
		/// </summary>
		public Rigidbody attachedRigidbody
		{
			get
			{
				Transform t = this.transform;
				while (t != null && t.rigidbody == null)
				{
					t = t.parent;
				}
				return t == null ? null : t.rigidbody;
			}
		}
	}

	public struct ContactPoint
	{
		public Collider thisCollider;

		public Collider otherCollider;
	}

	public class Collision
	{
		public Collider collider;

		public ContactPoint[] contacts;
	}

	public struct RaycastHit
	{
		public Collider collider;

		public Vector3 point;

		public float distance;
	}

	public static class Physics
	{
		private static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

		private static List<Collider> Colliders()
		{
			return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<Collider>().ToList();
		}

		/// <summary>
		/// One fixed step: bodies move, then each overlapping pair is told that it entered, stays
		/// or, once apart, left.
		/// </summary>
		public static void Simulate(float step)
		{
			foreach (Rigidbody body in Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.rigidbody).Where(b => b != null))
			{
				body.velocity = (body.velocity + body.force * (step / body.mass)) * Math.Max(0, 1 - body.drag * step);
				body.force = Vector3.zero;
				body.position = body.position + body.velocity * step;
			}
			List<Collider> colliders = Physics.Colliders();
			List<Rigidbody> owners = colliders.ConvertAll(c => c.attachedRigidbody);
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i];
					Collider b = colliders[j];
					if ((owners[i] != null || owners[j] != null) && owners[i] != owners[j] && Physics.Overlap(a, b))
					{
						Tuple<Collider, Collider> pair = Tuple.Create(a, b);
						now.Add(pair);
						string phase = Physics.touching.Contains(pair) ? "Stay" : "Enter";
						if (a.isTrigger || b.isTrigger)
						{
							Physics.Trigger(a, b, "OnTrigger" + phase);
						}
						else
						{
							Physics.Collide(a, b, "OnCollision" + phase);
							Physics.Collide(b, a, "OnCollision" + phase);
						}
					}
				}
			}
			foreach (Tuple<Collider, Collider> pair in Physics.touching.Where(p => !now.Contains(p) && (p.Item1.isTrigger || p.Item2.isTrigger)))
			{
				Physics.Trigger(pair.Item1, pair.Item2, "OnTriggerExit");
			}
			Physics.touching = now;
		}

		/// <summary>
		/// Sent to the scripts of each collider's object and of its Rigidbody's object.
		/// </summary>
		private static void Trigger(Collider a, Collider b, string message)
		{
			foreach (Collider[] side in new[] { new[] { a, b }, new[] { b, a } })
			{
				Engine.Send(side[0].gameObject, message, side[1]);
				Rigidbody body = side[0].attachedRigidbody;
				if (body != null && body.gameObject != side[0].gameObject)
				{
					Engine.Send(body.gameObject, message, side[1]);
				}
			}
		}

		private static void Collide(Collider self, Collider other, string message)
		{
			if (self.attachedRigidbody != null)
			{
				ContactPoint contact = new ContactPoint { thisCollider = self, otherCollider = other };
				Engine.Send(self.attachedRigidbody.gameObject, message, new Collision { collider = other, contacts = new[] { contact } });
			}
		}

		private static bool Overlap(Collider a, Collider b)
		{
			Vector3 apart = a.transform.position - b.transform.position;
			for (int axis = 0; axis < 3; axis++)
			{
				if (Math.Abs(apart[axis]) >= (a.size[axis] + b.size[axis]) / 2)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// The nearest box the ray enters within maxDistance, among objects on a layer in the mask.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = default(RaycastHit);
			Vector3 unit = direction.normalized;
			foreach (Collider box in Physics.Colliders().Where(c => (layerMask & 1 << c.gameObject.layer) != 0))
			{
				float enter = 0;
				float leave = maxDistance;
				for (int axis = 0; axis < 3; axis++)
				{
					float low = box.transform.position[axis] - box.size[axis] / 2 - origin[axis];
					float high = low + box.size[axis];
					if (Math.Abs(unit[axis]) < 1e-6f)
					{
						leave = low > 0 || high < 0 ? -1 : leave;
					}
					else
					{
						enter = Math.Max(enter, Math.Min(low / unit[axis], high / unit[axis]));
						leave = Math.Min(leave, Math.Max(low / unit[axis], high / unit[axis]));
					}
				}
				if (enter <= leave && (hitInfo.collider == null || enter < hitInfo.distance))
				{
					hitInfo = new RaycastHit { collider = box, point = origin + unit * enter, distance = enter };
				}
			}
			return hitInfo.collider != null;
		}
	}

	/// <summary>
	/// Walks its object straight toward the destination, speed units a second.
	/// </summary>
	public class NavMeshAgent : MonoBehaviour
	{
		public float speed = 3.5f;

		private Vector3? destination;

		public float remainingDistance
		{
			get { return Vector3.Distance(this.transform.position, this.destination ?? this.transform.position); }
		}

		public void SetDestination(Vector3 target)
		{
			this.destination = target;
		}

		public virtual void Update()
		{
			if (this.destination != null)
			{
				this.transform.position = Vector3.MoveTowards(this.transform.position, this.destination.Value, this.speed * Time.deltaTime);
			}
		}
	}
}
