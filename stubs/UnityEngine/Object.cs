// A plain stand-in for the Unity engine: objects, components and behaviours, values only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		internal virtual bool gone { get { return destroyed; } }

		/// <summary>
		/// A destroyed object compares equal to null, as in the engine.
		/// </summary>
		public static bool operator ==(Object a, Object b) {
			bool aNull = (object)a == null || a.gone;
			bool bNull = (object)b == null || b.gone;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}

		public static void Destroy(GameObject obj) {
			Destroy(obj, 0);
		}

		/// <summary>
		/// The object goes at the end of the frame in which t seconds have passed.
		/// </summary>
		public static void Destroy(GameObject obj, float t) {
			Engine.destroys.Add(new KeyValuePair<GameObject, float>(obj, Time.time + t));
		}

		/// <summary>
		/// An active copy of a GameObject, or of a Transform's object, with copies of its
		/// components, put into the scene.
		/// </summary>
		public static Object Instantiate(Object original) {
			Transform transform = original as Transform;
			GameObject source = transform != null ? transform.gameObject : (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.components.Clear();
			foreach (Component component in source.components) {
				copy.components.Add(component.CopyTo(copy));
			}
			return transform != null ? copy.transform : copy;
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed; } }

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component component in components) {
				if (component is T) {
					return (T)component;
				}
			}
			return null;
		}

		/// <summary>
		/// Switching on sends OnEnable at once; switching off stops the object's coroutines.
		/// </summary>
		public void SetActive(bool value) {
			if (value == active) {
				return;
			}
			active = value;
			if (!value) {
				Engine.routines.RemoveAll(routine => ReferenceEquals(routine.Key.gameObject, this));
			}
			foreach (Component component in components.ToArray()) {
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null) {
					behaviour.enabledSent = value;
					if (value) {
						behaviour.Send("OnEnable");
					}
				}
			}
		}

		public void SendMessage(string methodName, object value) {
			foreach (Component component in components.ToArray()) {
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null) {
					behaviour.Send(methodName, value);
				}
			}
		}

		public static GameObject FindWithTag(string tag) {
			return Engine.objects.Find(obj => obj.activeInHierarchy && obj.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		internal override bool gone { get { return destroyed || gameObject.destroyed; } }

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		internal virtual Component CopyTo(GameObject owner) {
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>
		/// No parenting: the local pose is the world pose. Rotation and euler angles are kept
		/// apart, as plain values.
		/// </summary>
		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }

		public void Translate(Vector3 translation) {
			position = position + translation;
		}

		public void Rotate(Vector3 eulers) {
			eulerAngles = eulerAngles + eulers;
		}
	}

	public class MonoBehaviour : Component {
		private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		internal bool enabledSent;
		internal bool started;

		/// <summary>
		/// Runs the routine to its first yield; the frame loop goes on with it.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) {
				Engine.routines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(this, routine));
			}
		}

		internal override Component CopyTo(GameObject owner) {
			MonoBehaviour copy = (MonoBehaviour)base.CopyTo(owner);
			copy.enabledSent = false;
			copy.started = false;
			return copy;
		}

		/// <summary>
		/// Messages are the scripts' own methods, found by name; an exception is written out and
		/// the frame goes on, as in the engine.
		/// </summary>
		internal void Send(string message, object value = null) {
			(Type, string) key = (GetType(), message);
			MethodInfo method;
			if (!messages.TryGetValue(key, out method)) {
				method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				messages[key] = method;
			}
			if (method == null) {
				return;
			}
			try {
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine(GetType().Name + "." + message + ": " + e.InnerException);
			}
		}
	}

	public sealed class WaitForSeconds {
		internal readonly float until;

		public WaitForSeconds(float seconds) {
			until = Time.time + seconds;
		}
	}
}
