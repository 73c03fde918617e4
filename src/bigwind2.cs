/*
 * Sets sound volume and pitch each physics step from how far this transform moved since the
 * previous step. The chain, FPS and gravel flags select other curves or mute the sound. unic1
 * gives each instance a random 0.9–1.1 variation, and vollock mutes output for the first second.
 */
using System;
using UnityEngine;

[Serializable]
public class bigwind2 : MonoBehaviour 
{
	private float vol1;
	private float vol2;
	private float vollock;
	public float volume1 = 1;
	public float volumeLim = 1;
	public float pitch1 = 1;
	public float minvol1;
	public float unic1 = 1;
	public bool chain = false;
	public bool gravel = false;
	public bool FPS = false;
	public bool OnLand = false;
	
	public Vector3 oldpos1;
	public float velo2;

	virtual public void Start()
	{
		unic1 = UnityEngine.Random.Range(0.9f,1.1f);
	}
	
	virtual public void Update()
	{
		if(vollock < 2) vollock = vollock + Time.deltaTime;
	}

	virtual public void FixedUpdate() 
	{
		velo2 = Vector3.Distance(oldpos1,transform.position);
		oldpos1 = transform.position;
		
		// With volume1 and unic1 at 1, a step shorter than about 0.033 units gives a volume at or
		// below zero.
		audio.volume = velo2*2.4f*volume1*unic1-0.08f;
		audio.pitch = Mathf.Clamp(velo2*2.2f,0.5f,1.4f)*unic1;
		
		if(chain)
		{
			audio.volume = velo2*2.4f*volume1*unic1;
			audio.pitch = Mathf.Clamp(velo2*5,0.7f,50)*unic1;
		}
		if(FPS)
		{
			audio.volume = Mathf.Clamp(velo2*2.4f*velo2*velo2*0.25f*volume1,0,1);
			audio.pitch = Mathf.Clamp(velo2*2,0.07f,50)*unic1;
		}

		if(gravel)
		{
			if(!OnLand)
			{
				audio.volume = 0;
			}
		}
		
		if(vollock < 1) audio.volume = 0;
	
	}
public virtual void Main(){}
}
