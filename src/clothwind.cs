/*
 * Sets volume to the cube of carbody's speed times 0.000002, capped at 1, with pitch rising from
 * 0.5 to 1.2. For example, speed 50 gives volume 0.25.
 */
using System;
using UnityEngine;

[Serializable]
public class clothwind : MonoBehaviour 
{
	public Rigidbody carbody;
	
	private float vol1;
	private  float vol2;

	
		virtual public void Start()
	{
	
	}

	virtual public void Update() 
	{	
		
		vol1 = carbody.velocity.magnitude*carbody.velocity.magnitude*carbody.velocity.magnitude*0.000002f;
		vol1 = Mathf.Clamp(vol1,0,1);
		
		audio.volume = vol1;
		audio.pitch = vol1*0.7f+0.5f;

	}
public virtual void Main(){}
}
