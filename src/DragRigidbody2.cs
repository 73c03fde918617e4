using UnityEngine;

// Picks up loose bodies in front of the walking player: OnObject while the ray through the middle
// of the view hits a non-kinematic rigidbody within reach; holding the left button carries it.
public class DragRigidbody2 : MonoBehaviour {
	public bool OnObject;
	public float reach = 5;
	private Rigidbody body1;
	private float distance1;

	void Update () {
		OnObject = false;
		Camera cam = Camera.main;
		if(!cam) return;
		Ray ray = cam.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
		RaycastHit hit;
		OnObject = Physics.Raycast(ray, out hit, reach) && hit.rigidbody && !hit.rigidbody.isKinematic;
		if(OnObject && Input.GetMouseButtonDown(0)){ body1 = hit.rigidbody; distance1 = hit.distance; }
		if(!Input.GetMouseButton(0)) body1 = null;
		if(body1) body1.transform.position = ray.origin + ray.direction * distance1;
	}
}
