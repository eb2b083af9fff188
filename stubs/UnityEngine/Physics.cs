// A plain stand-in for the Unity engine: 2D bodies, colliders and the camera, values only. There is
// no simulation: contacts are sent by the host.
using System;

namespace UnityEngine {

	/// <summary>
	/// Forces change the velocities by force / mass over one fixed step.
	/// </summary>
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float angularVelocity;
		public float gravityScale = 1;
		public float drag;
		public float mass = 1;

		public void AddForce(Vector2 force) {
			velocity = velocity + force * (Time.fixedDeltaTime / mass);
		}

		public void AddTorque(float torque) {
			angularVelocity += torque * Time.fixedDeltaTime / mass;
		}
	}

	public class Collider2D : Component {
		public bool isTrigger;

		public Rigidbody2D attachedRigidbody { get { return GetComponent<Rigidbody2D>(); } }
	}

	public class CircleCollider2D : Collider2D {
		public float radius = 0.5f;
	}

	public class Collision2D {
		public readonly GameObject gameObject;

		public Collision2D(GameObject other) {
			gameObject = other;
		}

		public Transform transform { get { return gameObject.transform; } }
	}

	public struct RaycastHit2D {
		public Collider2D collider;

		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics2D {
		public static Vector2 gravity = new Vector2(0, -9.81f);

		/// <summary>
		/// Only the zero direction is looked at: the first active circle that holds the point.
		/// </summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) {
			RaycastHit2D hit = new RaycastHit2D();
			foreach (GameObject obj in Engine.objects) {
				CircleCollider2D circle = obj.GetComponent<CircleCollider2D>();
				if (hit.collider == null && circle != null && obj.activeInHierarchy
					&& Vector3.Distance(origin, (Vector2)obj.transform.position) <= circle.radius) {
					hit.collider = circle;
				}
			}
			return hit;
		}
	}

	public class Camera : Component {
		public float orthographicSize = 5;

		public static Camera main {
			get {
				GameObject obj = Engine.objects.Find(o => o.activeInHierarchy && o.GetComponent<Camera>() != null);
				return obj == null ? null : obj.GetComponent<Camera>();
			}
		}

		/// <summary>
		/// Pixels to world units: the screen's height spans twice the orthographic size, centred on
		/// the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) {
			float unit = orthographicSize * 2 / Screen.height;
			return new Vector3(transform.position.x + (position.x - Screen.width / 2f) * unit,
				transform.position.y + (position.y - Screen.height / 2f) * unit, position.z);
		}
	}
}
