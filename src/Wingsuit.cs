/*
 * Shows on-screen messages when this body enters the object named Cube_board at speed. show1
 * covers speeds between 45 and 70, and show2 covers speeds above 70 and also records the camera
 * distance. Any later collision turns either message into show3, which displays the text picked at
 * Start. OnGUI draws each active message twice, at two horizontal positions.
 */
using System;
using UnityEngine;

[Serializable]
public class Wingsuit : MonoBehaviour 
{
	public bool show1 = false;
	public bool show2 = false;
	public bool show3 = false;
	public Rigidbody bodyIs1;
	public float distance = 0;
	public String bingo = "";
	
	virtual public void Start() {
	    bingo = "BINGO!";
        // Range(0,10) returns integers 0–9, so this text wins 4 times in 10. The last check,
        // needing 9, overrides both 1 time in 10.
        if (UnityEngine.Random.Range(0, 10) > 5)
        {
            bingo = "Achivment: TreeFcker. Congratulations.";
        }
        if (UnityEngine.Random.Range(0, 10) > 8)
        {
            bingo = "WHAT YOU DO???"; }
	}

	virtual public void Update() 
	{
	}
	
	virtual public void OnTriggerEnter(Collider other) 
	{
		if(other.name == "Cube_board")
		{
			if(bodyIs1.velocity.magnitude > 45f && bodyIs1.velocity.magnitude < 70f)
			{
				show1 = true;
			}
		}
	
		if(other.name == "Cube_board")
		{
			if(bodyIs1.velocity.magnitude > 70f)
			{
				show2 = true;
				distance = (Vector3.Distance(transform.position, Camera.main.transform.position)) - 4;
			}
		}
	}
	
	virtual public void OnCollisionEnter(Collision other) 
	{
		if(show1 || show2)
		{
			show1 = false;
			show2 = false;
			show3 = true;
		}
	}
	
	
	virtual public void OnGUI() 
	{
		if(show1 == true)
		{
		GUI.Box(new Rect(Screen.width/3.35f,Screen.height/2-7,149,40),"WINGSUIT!!!");
		GUI.Box(new Rect(Screen.width/1.45f,Screen.height/2-7,149,40),"WINGSUIT!!!");
		
		}
		
		if(show2 == true)
		{
		GUI.Box(new Rect(Screen.width/3.35f,Screen.height/2-7,249,40),"YOU MAD. Proximity: " + distance + "m");
		GUI.Box(new Rect(Screen.width/1.45f,Screen.height/2-7,249,40),"YOU MAD. Proximity: " + distance + "m");
		
		
		}
		
		if(show3 == true)
		{
		GUI.Box(new Rect(Screen.width/3.35f,Screen.height/2-7,349,40),bingo);

		GUI.Box(new Rect(Screen.width/1.45f,Screen.height/2-7,349,40),bingo);
		
		
		}
	}
public virtual void Main(){}
}
