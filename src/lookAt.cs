/*
 * Zooms camera aaa with the mouse wheel through a rate, aaafovplus, that grows while scrolling and
 * eases back to 0 otherwise. The rate is capped at ±2 per step, and the resulting field of view is
 * kept within 10–70.
 */
using System;
using UnityEngine;

[Serializable]
public class lookAt : MonoBehaviour 
{
	public Transform target;
	public Camera aaa; //для зума
	public float aaafovplus = 0f;
	
	virtual public void Start() 
	{}
	
	virtual public void FixedUpdate() 
	{
		var lookRotation = Quaternion.LookRotation(target.position - transform.position);
		var runn1 = 14*Time.deltaTime;
		
		aaa.fieldOfView = aaa.fieldOfView+aaafovplus;
		
		if(aaafovplus > -0.01f && aaafovplus < 0.01f) aaafovplus = 0;
		
		if(Input.GetAxis("Mouse ScrollWheel") < 0 && aaa.fieldOfView < 125) aaafovplus = aaafovplus + runn1;
		else if(Input.GetAxis("Mouse ScrollWheel") > 0 && aaa.fieldOfView > 10) aaafovplus = aaafovplus - runn1;
		else aaafovplus = Mathf.MoveTowards(aaafovplus,0f,runn1);
		
		aaafovplus = Mathf.Clamp(aaafovplus,-2f,2f);
		aaa.fieldOfView = Mathf.Clamp(aaa.fieldOfView,10,70);
	}
public virtual void Main(){}
}
