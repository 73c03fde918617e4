/*
 * Drives two depth-of-field effects from where this object faces. Each late update it raycasts
 * forward and glides a focus transform toward the hit, at most 15 units ahead. Both focal sizes
 * then follow the eased distance to that transform.
 */
using UnityEngine;

[System.Serializable]
public class Focus1 : MonoBehaviour {
public DepthOfFieldScatter dofLeft;
public DepthOfFieldScatter dofRight;
private RaycastHit hit;
private Transform start;
public Transform FocusObj;
public float speed = 1.0f;
public float distance = 1.0f;
public Vector3 pos1;
    public void Start() {
       start = transform;
       pos1= start.position;
    }

    public void LateUpdate() {
    	
        start = transform;
        var forward = transform.TransformDirection(Vector3.forward);
                if(Physics.Raycast(start.position, forward, out hit, 2000)) {
			}
			else {
			hit.point=Vector3.one;
			}
        // A miss has set the point to Vector3.one, so it too is usually replaced by the point 15
        // units ahead.
        if (Vector3.Distance(start.position, hit.point)>15){
        pos1=start.position+forward*15;}
        
        else{
        pos1=hit.point;
        }
        // A target more than 25 units away is snapped to at once instead of glided to.
        if (Vector3.Distance(FocusObj.position, pos1)>25)
        FocusObj.position=pos1;
        
        FocusObj.position = Vector3.MoveTowards(FocusObj.position, pos1, speed * Time.deltaTime);
        
        // With the focus 10 units away, dis1 is 0.8, and once eased, focalSize is 0.64.
        var dis1 = Vector3.Distance (start.position, FocusObj.position) * 0.08f;
        distance = Mathf.MoveTowards(distance, dis1, speed * Time.deltaTime);
        dofLeft.focalSize = distance * distance;
        dofRight.focalSize = distance * distance;
        
        
    }

}
