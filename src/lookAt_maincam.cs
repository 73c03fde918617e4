/*
 * Turns this transform toward target each frame, covering Time.deltaTime times smoth1 of the
 * remaining rotation, so a higher smoth1 tracks more tightly.
 */
using System;
using UnityEngine;

[Serializable]
public class lookAt_maincam : MonoBehaviour 
{
	public Transform target;
	public float smoth1 = 15f;
	
	virtual public void Start()
	{
	
	}

	virtual public void Update() 
	{
		var lookRotation = Quaternion.LookRotation(target.position - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation,lookRotation,Time.deltaTime * smoth1);
	}
public virtual void Main(){}
}
