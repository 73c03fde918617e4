// Stand-in for Unity's physics (UnityEngine, Unity 4 API). Nothing is simulated: bodies keep what
// is set, forces change velocity by force x fixedDeltaTime / mass, and Raycast tests the ray
// against each enabled collider's world box. Contacts are sent by the host part, but for a grounded
// CharacterController's touch of the ground on each move.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1, drag, angularDrag = 0.05f;
		public bool isKinematic;
		public int solverIterationCount = 6;
		public void Sleep() { velocity = angularVelocity = Vector3.zero; }
		public void AddRelativeForce(float x, float y, float z) { velocity += transform.TransformDirection(x, y, z) * (Time.fixedDeltaTime / mass); }
		public void AddRelativeTorque(float x, float y, float z) { angularVelocity += transform.TransformDirection(x, y, z) * (Time.fixedDeltaTime / mass); }
	}

	public class PhysicMaterial : Object
	{
		public float staticFriction = 0.6f;
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public PhysicMaterial material;
		internal Rigidbody attachedRigidbody
		{
			get { for (Transform t = transform; t; t = t.parent) if (t.rigidbody) return t.rigidbody; return null; }
		}
		// World-space box: a unit box at the transform, unless the collider says otherwise.
		internal virtual void Box(out Vector3 center, out Vector3 half)
		{
			center = transform.position;
			half = transform.lossyScale * 0.5f;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		internal override void Box(out Vector3 c, out Vector3 half)
		{
			c = transform.TransformPoint(center);
			half = Vector3.Scale(transform.lossyScale, size) * 0.5f;
			half = new Vector3(Math.Abs(half.x), Math.Abs(half.y), Math.Abs(half.z));
		}
	}
	public class CapsuleCollider : Collider { }
	public class MeshCollider : Collider { public Mesh sharedMesh; }
	public class TerrainCollider : Collider { }

	public class CharacterController : Collider
	{
		public bool isGrounded;
		public Vector3 velocity;
		public void Move(Vector3 motion)
		{
			transform.position += motion;
			velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero;
			TouchGround();
		}
		public bool SimpleMove(Vector3 speed)
		{
			transform.position += speed * Time.deltaTime;
			velocity = speed;
			TouchGround();
			return isGrounded;
		}
		// A grounded controller touches the ground on every move.
		void TouchGround() { if (isGrounded) SendMessage("OnControllerColliderHit", new ControllerColliderHit()); }
	}

	public struct JointLimits { public float min, max; }
	public struct SoftJointLimit { public float spring, damper; }

	public class Joint : Component
	{
		public Rigidbody connectedBody;
		public float breakForce = Mathf.Infinity;
	}
	public class HingeJoint : Joint
	{
		public JointLimits limits;
		public bool useLimits;
		public float angle;
	}
	public class SpringJoint : Joint { }
	public class CharacterJoint : Joint { public SoftJointLimit lowTwistLimit, highTwistLimit, swing1Limit; }
	public class ConfigurableJoint : Joint { public SoftJointLimit linearLimit; }

	public class ContactPoint { public Vector3 normal; }

	public class Collision
	{
		public Vector3 relativeVelocity, impactForceSum;
		public ContactPoint[] contacts = new ContactPoint[0];
	}

	public class ControllerColliderHit { public Collider collider; }

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
		public Rigidbody rigidbody { get { return collider ? collider.attachedRigidbody : null; } }
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit { distance = Mathf.Infinity };
			Vector3 d = direction.normalized;
			foreach (GameObject go in PlayerLoop.objects.ToArray())
			{
				if (!go.activeInHierarchy || go.asset) continue;
				foreach (Collider c in go.GetComponents<Collider>())
				{
					if (!c.enabled) continue;
					Vector3 center, half;
					c.Box(out center, out half);
					float t = Slab(origin - center, d, half);
					if (t >= 0 && t <= distance && t < hit.distance)
						hit = new RaycastHit { point = origin + d * t, distance = t, collider = c };
				}
			}
			return hit.collider != null;
		}
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance) { return Raycast(ray.origin, ray.direction, out hit, distance); }

		// Entry distance of a ray (origin relative to the box centre) into an axis-aligned box, or -1.
		static float Slab(Vector3 o, Vector3 d, Vector3 half)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f) { if (Math.Abs(o[i]) > half[i]) return -1; continue; }
				float t1 = (-half[i] - o[i]) / d[i], t2 = (half[i] - o[i]) / d[i];
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				near = Math.Max(near, t1);
				far = Math.Min(far, t2);
			}
			// A ray that starts inside the box does not report it, as in Unity.
			if (near > far || near < 0) return -1;
			return near;
		}
	}
}
