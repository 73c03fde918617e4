/*
 * Fades the attached audio source in toward volume 0.85 while music is enabled and silences it
 * when disabled. An on-screen button flips the flag and saves it to PlayerPrefs, and Start
 * restores both the flag and the playback position.
 */
using System;
using UnityEngine;

[Serializable]
public class DnB : MonoBehaviour 
{
	public int set_start1;
	public float vol1;
	public int enabled1;
	public GUIStyle Style1;
	
	virtual public void Start()
	{
			audio.time = PlayerPrefs.GetFloat("audioDnB1");
			enabled1 = PlayerPrefs.GetInt("EnabledMusic");
	}

	virtual public void Update() 
	{
		if(vol1 < 0.85f && enabled1 != 0) 
		{
			// Adding 0.0025 per frame means a fade from 0 takes 340 frames, so its length depends
			// on frame rate.
			vol1 = vol1+0.0025f; //effect fadein
			audio.volume = vol1;
		}
		
		if(enabled1 == 0)
		{
			vol1 = 0;
			audio.volume = vol1;
		}
	}
	
	virtual public void OnGUI()
	{
		if(enabled1 == 1)
		{
		GUI.color = Color.green;
			if(GUI.Button(new Rect(Screen.width-100, 0,100,50), "music on"))
			{
				enabled1 = 0;
				PlayerPrefs.SetInt("EnabledMusic",0);
			}
		}
		else
		{
			if(GUI.Button(new Rect(Screen.width-100, 0,100,50), "music off"))
			{
				enabled1 = 1;
				PlayerPrefs.SetInt("EnabledMusic",1);
			}	
		}
		GUI.color = Color.white;
	}
public virtual void Main(){}
}
