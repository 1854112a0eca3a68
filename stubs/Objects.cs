// Stand-in for UnityEngine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with the look-ups and messages the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other ? this == other : o == null && destroyed;
		public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		public override string ToString() => name;

		internal Object Copy() => (Object)MemberwiseClone();

		public static void Destroy(Object o) => Engine.Destroy(o);
		public static T Instantiate<T>(T original) where T : Object => (T)Engine.Instantiate(original, null, null);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Engine.Instantiate(original, position, rotation);
		public static Object[] FindObjectsOfType(Type type)
		{
			var found = Engine.Live().SelectMany(g => type == typeof(GameObject) ? new Object[] { g } : g.components.Where(type.IsInstanceOfType).Cast<Object>()).ToArray();
			var array = Array.CreateInstance(type, found.Length);
			Array.Copy(found, array, found.Length);
			return (Object[])array;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal List<Component> components = new List<Component>();
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value)
		{
			// Deactivating calls OnDisable on every MonoBehaviour of this object, enabled or not,
			// and on none of its children, while activating calls nothing; Unity calls OnDisable
			// only on enabled scripts, also on children that go inactive, and calls OnEnable on
			// activation.
			if (active && !value)
				foreach (var b in components.OfType<MonoBehaviour>()) Engine.Call(b, "OnDisable");
			active = value;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			Engine.SetSerializedDefaults(c);
			components.Add(c);
			if (Engine.loaded && c is MonoBehaviour b) Engine.Awaken(new[] { b });
			return c;
		}

		public void SendMessage(string method) => Engine.Send(this, method, Engine.NoValue, SendMessageOptions.RequireReceiver);
		public void SendMessage(string method, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver) => Engine.Send(this, method, value, options);

		public static GameObject Find(string name)
		{
			if (!name.Contains('/')) return Engine.Live().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
			var parts = name.TrimStart('/').Split('/', 2);
			return Engine.Live().Where(g => g.name == parts[0]).Select(g => g.transform.Find(parts[1]))
				.FirstOrDefault(t => t != null && t.gameObject.activeInHierarchy)?.gameObject;
		}
		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		/// <summary>
		/// A tag that is not defined gives an empty array here, and null from
		/// FindGameObjectWithTag, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public Component GetComponent(string type) => gameObject.GetComponent(type);
		public void SendMessage(string method) => gameObject.SendMessage(method);
		public void SendMessage(string method, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver) => gameObject.SendMessage(method, value, options);
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field, so setting it calls neither OnEnable nor OnDisable, unlike Unity's
		/// enabled property.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		Vector3 local = Vector3.zero, scale = Vector3.one;
		Quaternion localRot = Quaternion.identity;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get => parentTransform;
			set
			{
				// As in Unity, the object keeps its place in the world under its new parent.
				var p = position; var r = rotation;
				// Only position and rotation are kept; localScale stays as it was, so the world
				// scale changes under a scaled parent, unlike Unity, which also adjusts the scale.
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p; rotation = r;
			}
		}
		internal void Attach(Transform p) { parentTransform = p; p.children.Add(this); }
		internal void Detach() { parentTransform?.children.Remove(this); parentTransform = null; }
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public Transform Find(string path)
		{
			var t = this;
			foreach (var part in path.Split('/'))
				if ((t = t.children.FirstOrDefault(c => c.gameObject.name == part)) == null) return null;
			return t;
		}

		public Vector3 localPosition { get => local; set => local = value; }
		public Vector3 localScale { get => scale; set => scale = value; }
		public Quaternion localRotation { get => localRot; set => localRot = value; }
		public Vector3 lossyScale => parent == null ? scale : Vector3.Scale(parent.lossyScale, scale);
		public Quaternion rotation
		{
			get => parent == null ? localRot : parent.rotation * localRot;
			set => localRot = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}
		public Vector3 position
		{
			get => parent == null ? local : parent.position + parent.rotation * Vector3.Scale(parent.lossyScale, local);
			set
			{
				if (parent == null) { local = value; return; }
				var s = parent.lossyScale;
				var v = Quaternion.Inverse(parent.rotation) * (value - parent.position);
				local = new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
			}
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 localEulerAngles { get => localRot.eulerAngles; set => localRot = Quaternion.Euler(value); }
		public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }
		public Vector3 up => rotation * Vector3.up;

		public void Rotate(float x, float y, float z) => localRot = localRot * Quaternion.Euler(x, y, z);
		public void Rotate(Vector3 angles) => Rotate(angles.x, angles.y, angles.z);
		public void Translate(Vector3 translation) => position = position + rotation * translation;
		public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);
	}
}
