/*
 * Scroll-wheel zoom along this object's local z under Root. Scrolling builds a speed that moves a
 * target depth between -250 and -5. A ray from Root toward this object pulls it in front of any
 * obstacle, unless the left button is held.
 */
using UnityEngine;

[System.Serializable]
public class MouseWhell : MonoBehaviour {

public float move1;
public Vector3 TargetPos; //Its zoom now
public Transform Root;
public float shift;
public float k =1;

	public void Start () {
	
	}
	
	public void Update () {
		if (Input.GetAxis("Mouse ScrollWheel")<0)move1-=5.2f;
		if (Input.GetAxis("Mouse ScrollWheel")>0)move1+=5.2f;
		TargetPos.z=Mathf.Clamp(TargetPos.z, -250, -5);
		k=1;
		// Zoom slows near either limit: at z = -230 zooming out, k = 22/50 = 0.44; at z = -10
		// zooming in, k = 5/16 ≈ 0.31.
		if (TargetPos.z<-200&&move1<0)
		k=((TargetPos.z+250+2)/50);
			if (TargetPos.z>-20&&move1>0)
		k=5/(TargetPos.z+25+1);
		
		
		TargetPos.z+=move1*Time.deltaTime*k;
		
		Root.LookAt(transform);
		Vector3 fwd1 = Root.TransformDirection (Vector3.forward);	
		RaycastHit ray1;
		Vector3 localPos;
		shift=-transform.localPosition.z*0.2f;
		if (Physics.Raycast (Root.position, fwd1, out ray1, (-TargetPos.z+50))){
		
		if (TargetPos.z<-ray1.distance+shift&&!Input.GetMouseButton(0))
		{
		localPos=transform.localPosition;
		localPos.z=-ray1.distance+shift;
		transform.localPosition=localPos;
		}
		else
		{
		localPos=transform.localPosition;
		localPos.z=TargetPos.z;
		transform.localPosition=localPos;
		}
		}
		else
		{
		localPos=transform.localPosition;
		localPos.z=Mathf.MoveTowards(transform.localPosition.z, TargetPos.z, 5);
		transform.localPosition=localPos;
		}

		// The speed decays toward zero, and faster the larger it is.
		move1= Mathf.MoveTowards(move1, 0, 15*Time.deltaTime*(1+Mathf.Abs(move1)*0.025f));
		
		localPos=transform.localPosition;
		localPos.z=Mathf.Clamp(transform.localPosition.z, -250, -5);
		transform.localPosition=localPos;
	}
	
}
