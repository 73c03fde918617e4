/*
 * Every updateInterval seconds, measures the distance from this object to the main camera. Inside
 * distanceLOD1 it switches all child renderers and box colliders on, and beyond it switches them
 * off. The render_on flag records the current state, so components are only touched when that
 * state changes.
 */
using System;
using UnityEngine;

[Serializable]
public class LOD1 : MonoBehaviour
{
	public float distanceLOD1 = 500; //дистанция рендера
	public float updateInterval = 1; //интервал обновления в секундах
	
	private Transform thisTransform;
	private bool render_on = true;
	
	public virtual void Awake () 
	{
		thisTransform = transform;
		
		// A random first delay between 0 and updateInterval spreads the checks of many instances
		// across different frames.
		float updatetime = UnityEngine.Random.Range(0,updateInterval);	
		InvokeRepeating("CheckLOD",updatetime,updateInterval);
	}
	
virtual public void CheckLOD () 
{
	float distanceToCam = Vector3.Distance(thisTransform.position, Camera.main.transform.position);

	if (distanceToCam < distanceLOD1 && !render_on) 
	{
		// The true argument includes inactive children, so objects hidden by the far branch are
		// still found here.
		Component[] allmesh_renders = gameObject.GetComponentsInChildren(typeof(Renderer),true);
		foreach (Renderer render in allmesh_renders)  render.renderer.enabled = true;
		
		Component[] all_boxCol = gameObject.GetComponentsInChildren(typeof(BoxCollider),true);
		foreach (BoxCollider render in all_boxCol)  render.enabled = true;
		
		render_on = true;
	}
	else if (distanceToCam >= distanceLOD1 && render_on) 
	{
		render_on = false;
		
		Component[] allmesh_renders = gameObject.GetComponentsInChildren(typeof(Renderer));
		foreach (Renderer render in allmesh_renders)  render.renderer.enabled = false;
		
		Component[] all_boxCol = gameObject.GetComponentsInChildren(typeof(BoxCollider));
		foreach (BoxCollider render in all_boxCol)  render.enabled = false;
	}
}
}
