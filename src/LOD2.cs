/*
 * Runs the same timed distance check as LOD1, but shows or hides the single Object1 with
 * SetActive. render_on starts true, so an object that begins far away is hidden on the first
 * check.
 */
using System;
using UnityEngine;

[Serializable]
public class LOD2 : MonoBehaviour 
{
	public float distanceLOD1 = 500; //дистанция рендера
	public float updateInterval = 1; //интервал обновления в секундах
	public GameObject Object1;
	public bool render_on = true;
	
	public  void Awake () 
	{	
		float updatetime = UnityEngine.Random.Range(0,updateInterval);
		float distanceToCam = Vector3.Distance(transform.position, Camera.main.transform.position);	
		InvokeRepeating("CheckLOD",updatetime,updateInterval);
	}
	
public  void CheckLOD () 
{
	float distanceToCam = Vector3.Distance(transform.position, Camera.main.transform.position);

	if (distanceToCam < distanceLOD1 && !render_on) 
	{
		Object1.SetActive(true);
		render_on = true;
		
	}
	else if (distanceToCam >= distanceLOD1 && render_on) 
	{
		Object1.SetActive(false);
		render_on = false;

	}
}
public virtual void Main(){}
}
