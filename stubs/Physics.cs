// Stand-in for Unity's physics (UnityEngine, Unity 4 API). Nothing is simulated: bodies keep what
// is set, forces change velocity by force x fixedDeltaTime / mass, and Raycast tests the ray
// against each enabled collider's world box. Contacts are sent by the host part.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1, drag, angularDrag = 0.05f;
		public bool isKinematic, useGravity = true;
		public int solverIterationCount = 6;
		public bool sleeping;
		public void Sleep() { sleeping = true; velocity = angularVelocity = Vector3.zero; }
		public void WakeUp() { sleeping = false; }
		Vector3 Step(Vector3 f) { sleeping = false; return f * (Time.fixedDeltaTime / mass); }
		public void AddForce(Vector3 f) { velocity += Step(f); }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
		public void AddRelativeForce(Vector3 f) { AddForce(transform.TransformDirection(f)); }
		public void AddRelativeForce(float x, float y, float z) { AddRelativeForce(new Vector3(x, y, z)); }
		public void AddTorque(Vector3 t) { angularVelocity += Step(t); }
		public void AddTorque(float x, float y, float z) { AddTorque(new Vector3(x, y, z)); }
		public void AddRelativeTorque(Vector3 t) { AddTorque(transform.TransformDirection(t)); }
		public void AddRelativeTorque(float x, float y, float z) { AddRelativeTorque(new Vector3(x, y, z)); }
	}

	public class PhysicMaterial : Object
	{
		public float staticFriction = 0.6f, dynamicFriction = 0.6f, bounciness;
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public PhysicMaterial material;
		public Rigidbody attachedRigidbody
		{
			get { for (Transform t = transform; t; t = t.parent) if (t.rigidbody) return t.rigidbody; return null; }
		}
		// World-space box: a unit box at the transform, unless the collider says otherwise.
		internal virtual void Box(out Vector3 center, out Vector3 half)
		{
			center = transform.position;
			half = Vector3.Scale(transform.lossyScale, Vector3.one) * 0.5f;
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
	public class SphereCollider : Collider { public float radius = 0.5f; }
	public class CapsuleCollider : Collider { public float radius = 0.5f, height = 2; }
	public class MeshCollider : Collider { public Mesh sharedMesh; }
	public class TerrainCollider : Collider { }
	public class WheelCollider : Collider { }

	public class CharacterController : Collider
	{
		public bool isGrounded;
		public Vector3 velocity;
		public void Move(Vector3 motion)
		{
			transform.position += motion;
			velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero;
		}
		public bool SimpleMove(Vector3 speed)
		{
			transform.position += speed * Time.deltaTime;
			velocity = speed;
			return isGrounded;
		}
	}

	public struct JointLimits { public float min, max, minBounce, maxBounce; }
	public struct SoftJointLimit { public float limit, spring, damper, bounciness; }
	public struct JointSpring { public float spring, damper, targetPosition; }

	public class Joint : Component
	{
		public Rigidbody connectedBody;
		public float breakForce = Mathf.Infinity, breakTorque = Mathf.Infinity;
	}
	public class HingeJoint : Joint
	{
		public JointLimits limits;
		public bool useLimits, useSpring;
		public JointSpring spring;
		public float angle;
	}
	public class SpringJoint : Joint { public float spring, damper; }
	public class CharacterJoint : Joint { public SoftJointLimit lowTwistLimit, highTwistLimit, swing1Limit, swing2Limit; }
	public class ConfigurableJoint : Joint { public SoftJointLimit linearLimit; }

	public class ContactPoint { public Vector3 point, normal; public Collider thisCollider, otherCollider; }

	public class Collision
	{
		public Vector3 relativeVelocity, impactForceSum;
		public ContactPoint[] contacts = new ContactPoint[0];
		public Collider collider;
		public Rigidbody rigidbody { get { return collider ? collider.attachedRigidbody : null; } }
		public Transform transform { get { return collider ? collider.transform : null; } }
		public GameObject gameObject { get { return collider ? collider.gameObject : null; } }
	}

	public class ControllerColliderHit
	{
		public Collider collider;
		public CharacterController controller;
		public Vector3 point, normal, moveDirection;
		public float moveLength;
		public Rigidbody rigidbody { get { return collider ? collider.attachedRigidbody : null; } }
		public GameObject gameObject { get { return collider ? collider.gameObject : null; } }
		public Transform transform { get { return collider ? collider.transform : null; } }
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public Rigidbody rigidbody { get { return collider ? collider.attachedRigidbody : null; } }
		public Transform transform { get { return collider ? collider.transform : null; } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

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
					Vector3 center, half, normal;
					c.Box(out center, out half);
					float t = Slab(origin - center, d, half, out normal);
					if (t >= 0 && t <= distance && t < hit.distance)
						hit = new RaycastHit { point = origin + d * t, normal = normal, distance = t, collider = c };
				}
			}
			return hit.collider != null;
		}
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance) { return Raycast(ray.origin, ray.direction, out hit, distance); }
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance) { RaycastHit hit; return Raycast(origin, direction, out hit, distance); }

		// Entry distance of a ray (origin relative to the box centre) into an axis-aligned box, or -1.
		static float Slab(Vector3 o, Vector3 d, Vector3 half, out Vector3 normal)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			normal = Vector3.zero;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f) { if (Math.Abs(o[i]) > half[i]) return -1; continue; }
				float t1 = (-half[i] - o[i]) / d[i], t2 = (half[i] - o[i]) / d[i];
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				if (t1 > near) { near = t1; normal = Vector3.zero; normal[i] = -Math.Sign(d[i]); }
				far = Math.Min(far, t2);
			}
			if (near > far || far < 0) return -1;
			return Math.Max(near, 0);
		}
	}
}
