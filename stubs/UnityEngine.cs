// Stand-in for the Unity engine (namespace UnityEngine), which can't be had here. It holds only
// the members that src/, example/ and tests/ call, and does their work in memory: no rendering,
// no sound output, no scene files. Positions are world positions; a parent does not move its
// children.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {

	/// <summary>
	/// A named object of the scene, holding its components. The first component is its Transform.
	/// </summary>
	public class GameObject {

		static readonly List<GameObject> scene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();

		public string name;
		public string tag;
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// The first component of type T, or null when the object has none.
		public T GetComponent<T> () where T : Component {
			foreach(Component component in components) {
				if(component is T found) return found;
			}
			return null;
		}

		/// The first object made with this tag, or null when no object has it.
		public static GameObject FindWithTag (string tag) {
			return scene.Find(o => o.tag == tag);
		}

		/// Stand-in only: forgets every object made so far, as loading a new scene would.
		public static void ClearScene () {
			scene.Clear();
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	/// <summary>
	/// Place of an object, and its place in the hierarchy.
	/// </summary>
	public class Transform : Component {

		readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		/// Setting it moves this transform to the end of the new parent's children.
		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public int childCount => children.Count;

		/// Throws past the last child.
		public Transform GetChild (int index) {
			return children[index];
		}

		/// Turns position and rotation by angle degrees about axis through point.
		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3(0, 1, 0);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);

		public override string ToString () {
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	/// <summary>
	/// A rotation as a unit quaternion: (x, y, z) is the axis times the sine of half the angle,
	/// w the cosine of half the angle.
	/// </summary>
	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		/// A turn of angle degrees about axis.
		public static Quaternion AngleAxis (float angle, Vector3 axis) {
			double half = angle * Math.PI / 360;
			double scale = Math.Sin(half) / Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			return new Quaternion((float)(axis.x * scale), (float)(axis.y * scale), (float)(axis.z * scale), (float)Math.Cos(half));
		}

		/// The turn b followed by the turn a.
		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		/// v turned by q: v + 2w(u x v) + 2u x (u x v), with u = (x, y, z).
		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Cross(u, v) * 2;
			return v + t * q.w + Cross(u, t);
		}

		static Vector3 Cross (Vector3 a, Vector3 b) {
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	public class Material {
		public string name;

		public Material (string name) {
			this.name = name;
		}
	}

	/// <summary>
	/// Holds the material slots of a mesh. The materials getter hands back a copy, so a slot
	/// changes only when the whole array is assigned back.
	/// </summary>
	public class MeshRenderer : Component {

		Material[] slots = new Material[1];

		/// The first slot.
		public Material material {
			get { return slots[0]; }
			set { slots[0] = value; }
		}

		public Material[] materials {
			get { return (Material[])slots.Clone(); }
			set { slots = (Material[])value.Clone(); }
		}
	}

	public class AudioClip {
		public string name;

		public AudioClip (string name) {
			this.name = name;
		}
	}

	public class AudioSource : Component {

		/// Stand-in only: the clip PlayOneShot played last, for lack of a speaker.
		public AudioClip lastPlayed;

		public void PlayOneShot (AudioClip clip) {
			lastPlayed = clip;
		}
	}

	/// <summary>
	/// Saved values, held in memory for as long as the process runs.
	/// </summary>
	public static class PlayerPrefs {

		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}

		public static int GetInt (string key, int defaultValue = 0) {
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}
	}

	public static class Time {
		/// Seconds since the last frame, set by whoever runs the frames.
		public static float deltaTime { get; set; }
	}
}
