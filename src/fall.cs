/*
 * Plays a random clip from aclips at a random pitch between 0.25 and 3. This happens whenever any
 * collider enters the trigger while the audio source is idle.
 */
using System;
using UnityEngine;

[Serializable]
public class fall : MonoBehaviour 
{
	public AudioClip[] aclips;
	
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
		if(!audio.isPlaying)
		{
			audio.pitch = UnityEngine.Random.Range(0.25f,3f);
			audio.PlayOneShot(GetAudio());
		}
	}
public virtual void Main(){}
}
