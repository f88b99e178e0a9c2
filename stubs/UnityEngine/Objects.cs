// Stand-in for Unity 4's scene objects (UnityEngine): GameObject, its components and the
// MonoBehaviour the scripts derive from. Only the members the scripts and the player call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// The object leaves the scene at the end of the frame; it counts as inactive until then.
		/// </summary>
		public static void Destroy(Object obj)
		{
			((GameObject)obj).destroyed = true;
		}
	}

	public sealed class HideInInspector : Attribute
	{
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public int layer;

		internal bool destroyed;

		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			this.activeSelf = true;
			this.transform = this.AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf { get; private set; }

		/// <summary>
		/// Active while it and all its parents are active.
		/// </summary>
		public bool activeInHierarchy
		{
			get { return this.activeSelf && !this.destroyed && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy); }
		}

		public bool active
		{
			get { return this.activeInHierarchy; }
			set { this.SetActive(value); }
		}

		public Rigidbody rigidbody
		{
			get { return this.GetComponent<Rigidbody>(); }
		}

		public Animation animation
		{
			get { return this.GetComponent<Animation>(); }
		}

		public void SetActive(bool value)
		{
			this.activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)this.components.Find(c => c is T);
		}

		public T[] GetComponents<T>() where T : Component
		{
			return this.components.FindAll(c => c is T).ConvertAll(c => (T)c).ToArray();
		}

		public void SendMessage(string methodName)
		{
			Engine.Send(this, methodName, null);
		}

		/// <summary>
		/// The first active object of that name in the loaded scene, else null.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return this.gameObject.transform; }
		}

		public override string name
		{
			get { return this.gameObject.name; }
			set { this.gameObject.name = value; }
		}

		public bool active
		{
			get { return this.gameObject.active; }
			set { this.gameObject.active = value; }
		}

		public Rigidbody rigidbody
		{
			get { return this.gameObject.GetComponent<Rigidbody>(); }
		}

		public Collider collider
		{
			get { return this.gameObject.GetComponent<Collider>(); }
		}

		public AudioSource audio
		{
			get { return this.gameObject.GetComponent<AudioSource>(); }
		}

		public Animation animation
		{
			get { return this.gameObject.GetComponent<Animation>(); }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake;

		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		public void StopAllCoroutines()
		{
			Engine.StopCoroutines(this);
		}
	}

	/// <summary>
	/// Position and rotation, each relative to the parent; children follow their parent. Scale is
	/// left out.
	/// </summary>
	public class Transform : Component
	{
		public Transform parent { get; set; }

		public Vector3 localPosition { get; set; }

		public Quaternion localRotation { get; set; } = Quaternion.identity;

		public Vector3 position
		{
			get { return this.parent == null ? this.localPosition : this.parent.position + this.parent.rotation * this.localPosition; }
			set { this.localPosition = this.parent == null ? value : Quaternion.Inverse(this.parent.rotation) * (value - this.parent.position); }
		}

		public Quaternion rotation
		{
			get { return this.parent == null ? this.localRotation : this.parent.rotation * this.localRotation; }
			set { this.localRotation = this.parent == null ? value : Quaternion.Inverse(this.parent.rotation) * value; }
		}

		public Vector3 localEulerAngles
		{
			set { this.localRotation = Quaternion.Euler(value); }
		}

		public Vector3 forward
		{
			get { return this.rotation * Vector3.forward; }
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			return Quaternion.Inverse(this.rotation) * (point - this.position);
		}
	}
}
