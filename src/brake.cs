/*
 * Plays the first clip and raises its volume 0.01 per frame while the car moves, the wheel turns
 * slower than 10 and BRAKE is fully pressed. Otherwise it lowers volume 0.05 per frame, capped at
 * 0.02 times the car's speed.
 */
using System;
using UnityEngine;

[Serializable]
public class brake : MonoBehaviour 
{
	public Rigidbody whellbody;
	public Rigidbody car;
	public AudioClip[] aclips;
	
	virtual public void Start()
	{
		audio.clip = aclips[0];
		
		if(!audio.isPlaying) audio.Play();
	}

	virtual public void Update() 
	{
		if(car.velocity.magnitude > 0.1f && whellbody.angularVelocity.magnitude < 10 && Input.GetAxis("BRAKE") == 1)
		{
			audio.volume = audio.volume+0.01f;
			audio.pitch = Mathf.Clamp(car.velocity.magnitude*0.04f,0.5f,2f);
		}
		else
		{
			audio.volume = audio.volume-0.05f;
		}
		
		audio.volume = Mathf.Clamp(audio.volume,0,car.velocity.magnitude*0.02f);
	}
public virtual void Main(){}
}
