/*
 * Maps carbody's squared speed to volume and a steeply rising pitch, holding vol1 at 0 for the
 * first second. Speed 10 gives vol1 2.0 and, with pitch1 at 1, pitch 30.5.
 */
using System;
using UnityEngine;

[Serializable]
public class bigwind3 : MonoBehaviour 
{
	public Rigidbody carbody;
	private float vol1;
	private float vol2;
	private float vollock;
	public float volume1 = 1;
	public float pitch1 = 1;

	virtual public void Start()
	{
	
	}

	virtual public void Update() 
	{	
		if(vollock < 100) vollock = vollock + Time.deltaTime;
		
		if(vollock > 1) vol1 = carbody.velocity.magnitude*carbody.velocity.magnitude*0.02f;
		vol1 = Mathf.Clamp(vol1,0,4);
		

		audio.volume = vol1*volume1;
		audio.pitch = vol1*15*pitch1+0.5f;
		
	}
public virtual void Main(){}
}
