/*
 * Works like cam_shke, but it measures speed as this object's movement per physics step instead of
 * reading a rigidbody.
 */
using System;
using UnityEngine;

[Serializable]
public class cam_shke2 : MonoBehaviour
{
	public Quaternion originRotation;

	public float shake_decay;

	public float shake_intensity;

	public float shake1;

	public float shake_multiplier;

	public Transform par1;

	public Rigidbody bodyis1;

	public Vector3 oldpos1;

	public float velo2;

	public cam_shke2()
	{
		shake1 = 1;
		shake_multiplier = 1;
	}

	public virtual void Start()
	{
		shake_intensity = 0.00001f;
		shake_decay = 0.02f;
	}

	public virtual void FixedUpdate()
	{
		// On the first step, velo2 is measured from whatever oldpos1 already holds, so it can be
		// large.
		velo2 = Vector3.Distance(oldpos1, this.transform.position);
		oldpos1 = this.transform.position;
		if (!(velo2 <= 0.5f))
		{
			this.transform.rotation = new Quaternion(par1.transform.rotation.x + UnityEngine.Random.Range(-shake_intensity, shake_intensity) * 0.004f * shake_multiplier, par1.transform.rotation.y + UnityEngine.Random.Range(-shake_intensity, shake_intensity) * 0.004f * shake_multiplier, par1.transform.rotation.z + UnityEngine.Random.Range(-shake_intensity, shake_intensity) * 0.004f * shake_multiplier, par1.transform.rotation.w);
		}
		// The intensity is set for the next step. For example, a move of 1.5 gives (1.5 - 0.5) *
		// 0.01 * shake1 = 0.01 when shake1 is 1.
		shake_intensity = Mathf.Clamp((velo2 - 0.5f) * 0.01f * shake1, 0, 1000);
	}
}
