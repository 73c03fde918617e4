/*
 * Runs a splash sequence: after 200 frames it starts six animations, a sound and a particle
 * effect, then fades the full-screen Logo1 by alpha. Scene 1 loads when the sequence ends or a
 * skip input is pressed. Update drives alpha, the pause and logoNum, while OnGUI only reads them
 * to draw.
 */
using System;
using UnityEngine;

[Serializable]
public class Logo_scene : MonoBehaviour
{
	public Texture2D Logo1;
	public Texture2D Logo2;
	public float fadeSpeed = 1.5f;
	public float fadeSpeedOut = 2.8f;
	public float pause = 0.7f;
	public float pauseLeft;
	public bool pauseOn;
	int drawDepth = -1000;
	float alpha = 1f;
	int fadeDir = -1;
	int logoNum = 0;
	public AudioClip aclips;
	public Animation[] animLogo;
	public ParticleSystem PT1;
	float timerLoad;
	bool timerLoadBool;
	
	virtual public void Start() //off mouse
	{	Screen.lockCursor = true;
	}
	
	public virtual void Update() 
	{
		timerLoad += 1;
		
		if(timerLoad <= 200) {}
		else
		{
			// Setting the counter far below zero keeps it under 200 for the rest of the scene, so
			// this block runs only once.
			timerLoad = -10000000;
			animLogo[0].Play();
			animLogo[1].Play();
			animLogo[2].Play();
			animLogo[3].Play();
			animLogo[4].Play();
			animLogo[5].Play();
			audio.PlayOneShot(aclips);
			PT1.Play();
			timerLoadBool = true;
		}
		
		if(timerLoadBool)
		{
				if(Input.GetMouseButtonDown(0) || Input.GetKeyDown("space") || Input.GetKeyDown("enter") || Input.GetKeyDown("escape") || Input.GetButtonDown("360_Start"))
				{
					Application.LoadLevel(1);
				}
				
		   		if(pauseOn == false)
		   		{
					if (fadeDir > 0) alpha += fadeDir * fadeSpeed * Time.deltaTime;
					if (fadeDir < 0) alpha += fadeDir * fadeSpeedOut * Time.deltaTime;
					alpha = Mathf.Clamp01(alpha);
					// Full alpha starts a hold; pauseLeft falls at half speed, so a pause of 0.7
					// lasts 1.4 seconds.
					if(alpha == 1)
					{
						pauseOn = true;
						pauseLeft = pause;
					}
					
					// Reaching zero while fading out advances logoNum and reverses the direction;
					// from logoNum 1 onward OnGUI draws nothing.
					if(alpha == 0 && fadeDir < 0)
					{
						logoNum++;
						fadeDir = -fadeDir;
					}
				}
				
				if(pauseOn)
				{
					pauseLeft -= 0.5f * Time.deltaTime;
					if(pauseLeft < 0)
					{
						pauseOn = false;
						fadeDir = -fadeDir;
					}
				}
				
				if(logoNum == 2 && pauseLeft < 0)
				{
					Application.LoadLevel(1);
				}
		}
	}
	
	virtual public void OnGUI() 
	{
		Color guiColor = GUI.color;
		guiColor.a = alpha;
		GUI.color = guiColor;
		GUI.depth = drawDepth;
		
		if (logoNum == 0) GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height),Logo1);
	}
public virtual void Main(){}
}
