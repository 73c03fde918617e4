/*
 * Plays a random clip at random volume and pitch when a collider tagged TR enters while the source
 * is idle. trig1 blocks further starts until any collider exits. A volvar1 of 0.3 gives volumes
 * from 0.7 to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class minicollision : MonoBehaviour 
{
	public AudioClip[] aclips;
	private bool trig1;
	public float volvar1;

	public virtual UnityEngine.AudioClip GetAudio()
	{
		return aclips[UnityEngine.Random.Range(0,aclips.Length)];
	}
	
	virtual public void Start()
	{
		
	}

	virtual public void Update() 
	{
		
	}
	
	virtual public void OnTriggerEnter(Collider other) 
	{
		if(other.tag == "TR" && !audio.isPlaying && trig1 == false)
		{
			audio.volume = UnityEngine.Random.Range((1-volvar1),1f);
			audio.pitch = UnityEngine.Random.Range(0.55f,3f);
			audio.PlayOneShot(GetAudio());
			
			trig1 = true;
		}
	}
	
	virtual public void OnTriggerExit(Collider other) 
	{
		trig1 = false;
	}
public virtual void Main(){}
}
