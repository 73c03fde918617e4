/*
 * Keeps the camera distance units behind target and 5 units above it. Its yaw is damped toward
 * target's yaw plus 5 degrees over about smooth seconds, with yVelocity carrying the damping
 * state, and the camera then aims at target.
 */
using System;
using UnityEngine;

[Serializable]
public class CamSmooth : MonoBehaviour
{
	public Transform target;

	public float smooth;

	public float distance;

	public float yVelocity;

	public CamSmooth()
	{
		smooth = 0.3f;
		distance = 45f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		float angle = Mathf.SmoothDampAngle(this.transform.eulerAngles.y, target.eulerAngles.y + 5, ref yVelocity, smooth);
		Vector3 position = target.position;
		position += Quaternion.Euler(0, angle, 0) * new Vector3(0, 5, -distance);
		this.transform.position = position;
		this.transform.LookAt(target);
	}
}
