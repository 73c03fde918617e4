/*
 * Sets wind volume from the cube of carbody's speed, capped at 1 and at half the distance between
 * its forward vector and world X. Pitch rises with that volume.
 */
using System;
using UnityEngine;

[Serializable]
public class bigwind : MonoBehaviour 
{
	public Rigidbody carbody;
	private Vector3 wind1 = new Vector3(1,0,0);
	private Vector3 windVol;
	
	private float vol1;
	private float vol2;

	virtual public void Start()
	{
	}

	virtual public void Update() 
	{	
		vol1 = carbody.velocity.magnitude*carbody.velocity.magnitude*carbody.velocity.magnitude*0.000002f;
		
		vol1 = Mathf.Clamp(vol1,0,1);

		
		Vector3 dir = carbody.transform.TransformDirection(Vector3.forward);
		windVol = dir - wind1;
		
		vol1 = Mathf.Clamp(vol1,0,(windVol.magnitude)/2);
		
		
		audio.volume = vol1;
		audio.pitch = vol1*2+0.2f;

	}
public virtual void Main(){}
}
