/*
 * Plays a random impact clip while this rigidbody stays in contact. Volume comes from the contact
 * impulse and hearing range from momentum. The played counter acts as a cooldown: it climbs 4 per
 * second up to 5, and a sound needs it above 4.
 */
using System;
using UnityEngine;

[Serializable]
public class Stone_collision : MonoBehaviour 
{
	public bool play1;
	public AudioClip[] aclips;
	public float played = 1f;
	public float multiplier = 1f;
	
	public virtual UnityEngine.AudioClip GetAudio()
	{
		return aclips[UnityEngine.Random.Range(0,aclips.Length)];
	}
	
	virtual public void Start()
	{
	}

	virtual public void Update() 
	{	
		played = played + Time.deltaTime*4;
		played = Mathf.Clamp(played,0f,5f);
	}
	
	virtual public void OnCollisionStay(Collision collision) 
	{
				var vol2 = (collision.impactForceSum.magnitude)*0.02f*(rigidbody.mass)*0.05f;
		
				if(rigidbody.velocity.magnitude*(rigidbody.mass)*0.05f*multiplier > 5 && played > 4)
				{
				audio.minDistance = Mathf.Clamp(rigidbody.mass*rigidbody.velocity.magnitude*0.0025f,2,45); 

				audio.volume = vol2*multiplier;
				audio.pitch = UnityEngine.Random.Range(0.35f,2f);
				audio.PlayOneShot(GetAudio());
				
				// Resetting played to 2–3.5 makes the next sound wait about 0.125 to 0.5 seconds.
				played = UnityEngine.Random.Range(2f,3.5f);
				}
	}
public virtual void Main(){}
}
