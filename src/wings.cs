/*
 * While B is held, each physics step moves the controller along this object's forward axis at
 * speed 50.
 */
using UnityEngine;

[System.Serializable]
public class wings : MonoBehaviour {

    
    public CharacterController bodySpine1;
    
	public void Start () {
	
	}
	
	public void FixedUpdate () {
	
	Vector3 fwd0 = transform.TransformDirection (Vector3.forward);
	if (Input.GetKey (KeyCode.B)){
	
		        bodySpine1.SimpleMove(fwd0 * 50);}
	}
    
}
