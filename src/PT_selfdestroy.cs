/*
 * Destroys its own GameObject once the attached particle system has no live particles left.
 */
using System;
using UnityEngine;

[Serializable]
public class PT_selfdestroy : MonoBehaviour 
{
	private ParticleSystem ps;
	
	virtual public void Start()
	{
		ps = (ParticleSystem)GetComponent(typeof(ParticleSystem));
	}

	virtual public void Update() 
	{
		if(ps && !ps.IsAlive())
		{
			Destroy(gameObject);
		}
	}
public virtual void Main(){}
}
