/*
 * Shows a centred warning box once a collider named "Cube_board" enters this trigger; nothing here
 * clears the flag.
 */
using UnityEngine;

	public class WARNING : MonoBehaviour {

	public bool display1;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other) {
		if(other.name.Equals("Cube_board"))
		{display1=true;}

	}
	
	void OnGUI () {
	if(display1)
        GUI.Box (new Rect (Screen.width*0.5f-200,Screen.height*0.5f,200,40),"DON'T DO it, Man!");
		
	}
	
}
