using UnityEngine;

// Mouse look for the walking player: while CLock is set, Mouse X turns about y and Mouse Y pitches,
// each on the axis the scene gives it.
public class MouseLook : MonoBehaviour {
	public enum RotationAxes { MouseXAndY = 0, MouseX = 1, MouseY = 2 }
	public RotationAxes axes = RotationAxes.MouseXAndY;
	public float sensitivityX = 15;
	public float sensitivityY = 15;
	public float minimumY = -60;
	public float maximumY = 60;
	public bool CLock = true;
	private float rotationY;

	void Update () {
		if(!CLock) return;
		if(axes != RotationAxes.MouseY) transform.Rotate(0, Input.GetAxis("Mouse X") * sensitivityX, 0);
		if(axes != RotationAxes.MouseX){
			rotationY = Mathf.Clamp(rotationY + Input.GetAxis("Mouse Y") * sensitivityY, minimumY, maximumY);
			transform.localEulerAngles = new Vector3(-rotationY, transform.localEulerAngles.y, 0);
		}
	}
}
