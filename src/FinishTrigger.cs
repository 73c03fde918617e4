/*
 * Sets bfcar1.finishtrig and CarScript.camtrig to 1 when an object named Cube_board enters this
 * trigger.
 */
using UnityEngine;

[System.Serializable]
public class FinishTrigger : MonoBehaviour {
public Car_controller CarScript ;
public VarBufferScr bfcar1;

	

void Start () {

}

void Update () {

}


void OnTriggerEnter(Collider other) {
if(other.name =="Cube_board"){
bfcar1.finishtrig = 1;
CarScript.camtrig = 1;
}
}




}
