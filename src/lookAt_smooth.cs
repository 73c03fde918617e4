/*
 * Moves this transform onto link's position every physics step, leaving its rotation unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class lookAt_smooth : MonoBehaviour 
{
	public Transform link;
	
	virtual public void Start() 
	{
	}
	
	virtual public void FixedUpdate() 
	{
		
		transform.position = link.position;

	}
public virtual void Main(){}
}
