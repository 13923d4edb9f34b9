// Stand-in for the Unity engine's objects and components (not Unity): just the members that the
// scripts, the NGUI and iTween stand-ins and the host call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Copies a GameObject, with its components and children, into the loaded scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Copy((GameObject)original, null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name + (parent == null ? "(Clone)" : ""));
			copy.tag = original.tag;
			copy.activeSelf = original.activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.rotation = original.transform.rotation;
			foreach (Component c in original.components) {
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			foreach (Transform child in original.transform.children)
				Copy(child.gameObject, copy.transform);
			return copy;
		}

		/// <summary>Removes an object, with what is under it, or a component, at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Engine.doomed.Add(obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.roots.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		/// <summary>Calls the named method on each of this object's scripts that has it.</summary>
		public void SendMessage(string method, params object[] args)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(b, method, args);
		}

		/// <summary>The first object active in the hierarchy at that path, which may start at any object.</summary>
		public static GameObject Find(string path)
		{
			return Find(path, false);
		}

		public static GameObject Find(string path, bool includeInactive)
		{
			string[] names = path.Split('/');
			foreach (GameObject go in Engine.All()) {
				GameObject at = go.name == names[0] ? go : null;
				for (int i = 1; at != null && i < names.Length; i++)
					at = at.transform.children.Select(t => t.gameObject).FirstOrDefault(c => c.name == names[i]);
				if (at != null && (includeInactive || at.activeInHierarchy))
					return at;
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	}

	/// <summary>
	/// Position is the parent's position plus localPosition times the parent's scale (no rotation);
	/// rotation is the object's own, kept as Euler angles.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;
		public readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				else
					Engine.roots.Remove(gameObject);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				else
					Engine.roots.Add(gameObject);
			}
		}

		Vector3 lossyScale {
			get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); }
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + Vector3.Scale(localPosition, parent.lossyScale); }
			set {
				if (parent == null) {
					localPosition = value;
				} else {
					Vector3 offset = value - parent.position, scale = parent.lossyScale;
					localPosition = new Vector3(offset.x / scale.x, offset.y / scale.y, offset.z / scale.z);
				}
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Engine.Method(this, methodName).Invoke(this, null));
		}
	}

	/// <summary>A plain 2-D screen: world points are screen points.</summary>
	public class Camera : Behaviour
	{
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return position;
		}
	}

	/// <summary>No sound is made here; a source only remembers that it was played.</summary>
	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class Collider : Component
	{
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}
}
