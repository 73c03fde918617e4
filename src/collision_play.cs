/*
 * Records collision data for other code to read: the last impact force, its running maximum, a
 * contact flag gr, a hard-hit flag gr2 and a ground normal.
 */
using System;
using UnityEngine;

[Serializable]
public class collision_play : MonoBehaviour
{
	public float colla;

	public float maxcolla;

	public int gr;

	public int gr2;

	public Vector3 vcollground;

	public collision_play()
	{
		colla = 0.001f;
		maxcolla = 0.001f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		colla = collision.impactForceSum.magnitude;
		if (!(colla <= maxcolla))
		{
			maxcolla = colla;
		}
		// gr2 becomes 1 once relative speed exceeds 35, and nothing here sets it back.
		if (!(collision.relativeVelocity.magnitude <= 35))
		{
			gr2 = 1;
		}
		gr = 1;
	}

	public virtual void OnCollisionExit(Collision collisionInfo)
	{
		gr = 0;
	}

	public virtual void OnCollisionStay(Collision collisionInfo)
	{
		// Keeps the first contact's normal. Setting gr on every stay step restores it to 1 after
		// an exit from a different collider.
		vcollground = collisionInfo.contacts[0].normal;
		gr = 1;
	}
}
