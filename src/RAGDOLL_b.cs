/*
 * Caches the Animation of RAGDOLL and the BoxCollider of RAGDOLLbip in Start, so both must be
 * assigned before Start runs.
 */
using System;
using UnityEngine;

[Serializable]
public class RAGDOLL_b : MonoBehaviour 
{
	public GameObject RAGDOLL;
	private Animation RAGDOLLanim;
	public GameObject RAGDOLLbip;
	private BoxCollider RAGDOLLcollision1;

	virtual public void Start()
	{
		RAGDOLLanim = (Animation)RAGDOLL.GetComponent(typeof(Animation));
		RAGDOLLcollision1 = (BoxCollider)RAGDOLLbip.GetComponent(typeof(BoxCollider));
	}

	virtual public void Update() 
	{	
	}
public virtual void Main(){}
}
