/*
 * Sets both depth-of-field focal sizes every late update to the square of 0.08 times the distance
 * to the focus transform.
 */
using UnityEngine;

[System.Serializable]
public class Focus1RE : MonoBehaviour {
public DepthOfFieldScatter dofLeft;
public DepthOfFieldScatter dofRight;
private RaycastHit hit;
private Transform start;
public Transform FocusObj;
public float speed = 1.0f;
public float distance = 1.0f;
public Vector3 pos1;
    public void Start() {
    }

    public void LateUpdate() {
    	
        // There is no easing, so focus changes at once.
        var dis1 = Vector3.Distance (transform.position, FocusObj.position) * 0.08f;
        dofLeft.focalSize = dis1 * dis1;
        dofRight.focalSize = dis1 * dis1;
    }

}
