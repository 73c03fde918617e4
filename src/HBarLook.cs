using UnityEngine;

// The Hydra handlebar: bar roll (Alpha), bar twist (Beta) and the hands' forward and up offset
// (dX, dY) from where they were first seen, read from both Sixense controllers.
public class HBarLook : MonoBehaviour {
	public float Alpha;
	public float Beta;
	public float dX;
	public float dY;
	private bool seen1;
	private Vector3 start1;

	void Update () {
		SixenseInput.Controller left = SixenseInput.GetController(SixenseHands.LEFT);
		SixenseInput.Controller right = SixenseInput.GetController(SixenseHands.RIGHT);
		if(left==null || right==null){ Alpha = Beta = dX = dY = 0; return; }
		Vector3 d = right.Position - left.Position;
		Vector3 mid = (right.Position + left.Position) / 2;
		if(!seen1){ start1 = mid; seen1 = true; }
		float dist = Mathf.Max(d.magnitude, 0.001f);
		Alpha = d.y / dist;
		Beta = d.z / dist;
		dX = mid.z - start1.z;
		dY = mid.y - start1.y;
	}
}
