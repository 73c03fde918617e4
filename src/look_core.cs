/*
 * Holds a public Transform reference; its Start and Update are empty.
 */
using UnityEngine;

public class look_core : MonoBehaviour {

public Transform lookat1;

void Start () {

}

void Update () {

}
}
