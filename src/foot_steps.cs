/*
 * Plays concrete footstep clips while the character controller is grounded and touching something.
 * The step flag works as a lock: each coroutine clears it and sets it again after its wait, so no
 * new step starts until then.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class foot_steps : MonoBehaviour 
{
	public AudioClip[] concrete;
	private bool step = true;
	public float audioStepLengthWalk = 0.45f;
	public float audioStepLengthRun = 0.25f;
	
	virtual public void OnControllerColliderHit(ControllerColliderHit hit) 
	{
			CharacterController bodys = (CharacterController)this.GetComponent(typeof(CharacterController));
			
			if(bodys.isGrounded)
			{
				// Only speeds strictly between 5 and 7 count as walking and only speeds above 8 as
				// running, so speeds of 5 or less and from 7 to 8 play no step.
				if(bodys.velocity.magnitude < 7)
				{
					if(bodys.velocity.magnitude > 5)
					{
						if(step)
						{
							//идем по бетону
							StartCoroutine(WalkOnConcrete());
							return;
						}
					}
				}
			}
			
			if(bodys.isGrounded)
			{
				if(bodys.velocity.magnitude > 8)
				{
					if(step)
					{
						StartCoroutine(RunOnConcrete(bodys.velocity.magnitude));
					}
				}
			}
	}
	
	virtual public System.Collections.IEnumerator WalkOnConcrete()
	{
		step = false;
		audio.clip = concrete[UnityEngine.Random.Range(0,concrete.Length)];
		audio.pitch = UnityEngine.Random.Range(0.75f,1.5f);
		audio.volume = UnityEngine.Random.Range(0.07f,0.2f);
		audio.Play();
		yield return new WaitForSeconds (audioStepLengthWalk);
		step = true;
	}
	
	virtual public System.Collections.IEnumerator RunOnConcrete(float vel1)
	{
		step = false;
		audio.clip = concrete[UnityEngine.Random.Range(0,concrete.Length)];
		audio.pitch = UnityEngine.Random.Range(0.75f,1.5f);
		audio.volume = UnityEngine.Random.Range(0.17f,0.4f);
		audio.Play();
		// vel1/25 clamped to 1–2.5 divides the run interval. Below 25 the wait stays 0.25 seconds,
		// speed 50 gives 0.125, and 62.5 or more gives 0.1.
		yield return new WaitForSeconds (audioStepLengthRun/Mathf.Clamp(vel1/25,1,2.5f));
		step = true;
	}
public virtual void Main(){}
}
