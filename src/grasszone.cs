/*
 * Plays a random clip when a rigidbody stays in the trigger, with volume scaled by its speed. pl1
 * and timer1 allow a new start at most about once a second.
 */
using System;
using UnityEngine;

[Serializable]
public class grasszone : MonoBehaviour 
{
	public AudioClip[] aclips;
	public float volume1 = 1;
	
	private bool pl1;
	private float timer1;
	
	public virtual UnityEngine.AudioClip GetAudio()
	{
		return aclips[UnityEngine.Random.Range(0,aclips.Length)];
	}
	
	virtual public void Update() 
	{
		timer1 = timer1 + Time.deltaTime;
		
		// Clears pl1 a second after the last start.
		if(timer1 > 1f)
		{
			pl1 = false;
			timer1 = 0;
		}
	}
	
	virtual public void OnTriggerStay(Collider other) 
	{
		if(!audio.isPlaying && pl1 == false && other.rigidbody)
		{
			// Speed 25 gives half of volume1, and speed 50 or more gives all of it.
			audio.volume = Mathf.Clamp(other.rigidbody.velocity.magnitude*0.02f,0,1)*volume1;
			audio.pitch = UnityEngine.Random.Range(0.75f,1.4f);
			audio.PlayOneShot(GetAudio());

			pl1 = true;
			timer1 = 0;
		}
	}
public virtual void Main(){}
}
