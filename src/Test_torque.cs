/*
 * Holds a public Rigidbody reference; its Start and Update are empty.
 */
using UnityEngine;

public class Test_torque : MonoBehaviour {

public Rigidbody body;
void Start () {

}

void Update () {
}
}
