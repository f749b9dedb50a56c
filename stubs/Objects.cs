// Stand-in for the Unity engine's scene objects (UnityEngine): objects, game objects and their components, only the members the game's scripts and the example call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static void Destroy(Object obj, float t = 0f) { if (obj) Engine.Destroy(obj, t); }
		/// <summary>
		/// A component passed here fails the cast to GameObject in this stub, unlike Unity, which
		/// copies the component's whole GameObject and returns the copy of that component.
		/// </summary>
		public static Object Instantiate(Object original) { return Engine.Copy((GameObject)original, original.name + "(Clone)", null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = (GameObject)Instantiate(original);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		/// <summary>
		/// Any string is taken as a tag in this stub, unlike Unity, which throws when the tag is
		/// not defined in the project.
		/// </summary>
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public void SetActive(bool value) { active = value; }

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T AddComponent<T>() where T : Component, new() { return (T)Attach(new T()); }
		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		/// <summary>
		/// Components on inactive children are returned in this stub, unlike Unity's overload
		/// without includeInactive, which leaves them out.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return components.OfType<T>().Concat(transform.children.SelectMany(t => t.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		public static GameObject Find(string name) { return Engine.Active().FirstOrDefault(g => g.name == name); }
		public static GameObject FindWithTag(string tag) { return Engine.Active().FirstOrDefault(g => g.tag == tag); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		/// <summary>A copy with every field's value, for Instantiate.</summary>
		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			return copy;
		}
		/// <summary>Finds the coroutine method by name and runs it up to its first yield.</summary>
		public Coroutine StartCoroutine(string methodName, object value)
		{
			return Engine.StartCoroutine(this, (IEnumerator)Engine.Call(this, methodName, value));
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			// Only the world position and rotation are kept in this stub; Unity also adjusts
			// localScale so that the world scale stays as it was.
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				SetParent(value);
				position = p;
				rotation = r;
			}
		}
		internal void SetParent(Transform value)
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = value;
			if (value != null) value.children.Add(this);
		}
		internal Vector3 worldScale { get { return parent == null ? localScale : Vector3.Scale(parent.worldScale, localScale); } }

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale(parent.worldScale, localPosition); }
			set
			{
				if (parent == null) { localPosition = value; return; }
				Vector3 p = Quaternion.Inverse(parent.rotation) * (value - parent.position), s = parent.worldScale;
				localPosition = new Vector3(p.x / s.x, p.y / s.y, p.z / s.z);
			}
		}
		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Transform GetChild(int index) { return children[index]; }
	}

	public class Collider : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);
	}

	public class Rigidbody : Component
	{
		public bool useGravity;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Renderer : Behaviour
	{
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	/// <summary>Art: a blank placeholder named after its field.</summary>
	public class Sprite : Object
	{
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	/// <summary>Logs the clip it would play.</summary>
	public class Animation : Behaviour
	{
		public void Play(string animation) { Debug.Log(name + " plays " + animation); }
	}

	/// <summary>Sound: a blank placeholder named after its field.</summary>
	public class AudioClip : Object
	{
	}

	/// <summary>Logs the clip it would play, when it is enabled on an active object.</summary>
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			if (enabled && gameObject.activeInHierarchy) Debug.Log("sound: " + (clip ? clip.name : "none"));
		}
	}

	public class ParticleSystem : Component
	{
		public Color startColor;
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class Coroutine
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
