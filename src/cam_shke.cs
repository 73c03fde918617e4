/*
 * Jitters the camera's rotation around par1's rotation when bodyis1 moves faster than 30, with the
 * strength of the jitter following speed.
 */
using System;
using UnityEngine;

[Serializable]
public class cam_shke : MonoBehaviour
{
	public Quaternion originRotation;

	public float shake_decay;

	public float shake_intensity;

	public float shake1;

	public float shake_multiplier;

	public Transform par1;

	public Rigidbody bodyis1;

	public cam_shke()
	{
		shake1 = 1;
		shake_multiplier = 1;
	}

	public virtual void Start()
	{
		shake_intensity = 0.00001f;
		shake_decay = 0.02f;
	}

	public virtual void Update()
	{
		if (!(bodyis1.rigidbody.velocity.magnitude <= 30))
		{
			// Random offsets are added directly to the quaternion's x, y and z components, while w
			// is kept from par1.
			this.transform.rotation = new Quaternion(par1.transform.rotation.x + UnityEngine.Random.Range(-shake_intensity, shake_intensity) * 0.004f * shake1 * shake_multiplier, par1.transform.rotation.y + UnityEngine.Random.Range(-shake_intensity, shake_intensity) * 0.004f * shake1 * shake_multiplier, par1.transform.rotation.z + UnityEngine.Random.Range(-shake_intensity, shake_intensity) * 0.004f * shake1 * shake_multiplier, par1.transform.rotation.w);
		}
		// shake_intensity moves 0.01 per frame toward speed times 0.01 times shake1 and is then
		// capped at speed times 0.01. At speed 40 the cap is 0.4.
		if (!(bodyis1.rigidbody.velocity.magnitude * 0.01f * shake1 <= shake_intensity))
		{
			shake_intensity += 0.01f;
		}
		else
		{
			shake_intensity -= 0.01f;
		}
		shake_intensity = Mathf.Clamp(shake_intensity, 0, bodyis1.rigidbody.velocity.magnitude * 0.01f);
		// Later checks override earlier ones: below 45 gives 1.4 and above 60 gives 2.8. From 45
		// through 50, shake1 keeps its last value.
		if (!(bodyis1.rigidbody.velocity.magnitude >= 45))
		{
			shake1 = 1.4f;
		}
		if (!(bodyis1.rigidbody.velocity.magnitude <= 50))
		{
			shake1 = 2.0f;
		}
		if (!(bodyis1.rigidbody.velocity.magnitude <= 55))
		{
			shake1 = 2.4f;
		}
		if (!(bodyis1.rigidbody.velocity.magnitude <= 60))
		{
			shake1 = 2.8f;
		}
	}
}
