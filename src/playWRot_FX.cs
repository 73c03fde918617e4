/*
 * Animates wheels and dust from Core's motion since the previous frame. Distance moved spins both
 * wheels and, while landed, jitters a wheel and a core mesh. Turn angle and change of speed drive
 * the second particle system. Trigger enter and exit set the landed state that gates emission;
 * enter also requests a one-frame collision burst.
 */
using UnityEngine;

[System.Serializable]
public class playWRot_FX : MonoBehaviour {
	public Transform Wr1;
	public Transform Wr2;
	public Transform WheelF2Rnd;
	public Transform CoreORnd;
	public Transform Core;
	public float velo1;
	public float velo2;
	public Vector3 oldpos1;
	public float acsel1;
	public float velo2Old;
	public float acselR;
	public float veloR;
	public float veloROld;
	public Quaternion oldrot1;
	public bool AddOnCollisionFX=false;
	
	public bool vibro = false;
	
	
	private float FXlock;
	
	
	public int OnLand1;
	public bigwind2 gravel1;
	public ParticleSystem fx1;
	public ParticleSystem fx2;
	
	public Rigidbody bodySpine1;

	public float a = 1f;
	public float b = 1f;
	public float c = 1f;
	public float d = 1f;

	public void Start () {
		OnLand1=0;
		velo1=0;
		velo2=0;
		acsel1=0;
		velo2Old=0;
	}

	
	public void Update () {
	
		veloR =Quaternion.Angle(oldrot1, Core.rotation);
		oldrot1=Core.rotation;
	
	velo2 = Vector3.Distance(oldpos1, Core.position);
	oldpos1=Core.position;
	acsel1=Mathf.Abs(velo2-velo2Old);
	
	
	velo2Old=velo2;
		velo1+=velo2*50;
		
		// A spin angle of zero, as at start with no motion, restarts at 360.
		if (velo1>0){}else{velo1=360;}
		
		
		
		Wr1.transform.localRotation = Quaternion.AngleAxis(velo1, Vector3.right);
		Wr2.transform.localRotation = Quaternion.AngleAxis(velo1, Vector3.right);
	
	if (vibro==true)
	{
		Vector3 wheelPos = WheelF2Rnd.localPosition;
		wheelPos.y = Random.Range(-0.055f, 0.025f) *velo2;
		WheelF2Rnd.localPosition = wheelPos;
		Vector3 coreAngles = CoreORnd.localEulerAngles;
		coreAngles.x = 90+ Random.Range(-1.055f, 1.025f) *velo2;
		CoreORnd.localEulerAngles = coreAngles;
	
	}
	
	// At time scale 0.5, a 3 degree turn counts as 6, which passes 4.5 and gives emission 8.4.
	veloR /= Time.timeScale;
		acsel1 /= Time.timeScale;
	if (velo2>1)fx1.enableEmission=true;
	
	if (velo2<1)fx1.enableEmission=false;
fx1.emissionRate=0;
	fx1.emissionRate=Mathf.Clamp(velo2*1.5f, 0, 0.4f);
	fx1.startSize=Mathf.Clamp(velo2*4, 2, 4)*Random.Range(1, 3);
	
	
	fx2.emissionRate=0;
	if (veloR>4.5f)fx2.emissionRate=veloR*1.4f;
	else if (veloR>3.5f)fx2.emissionRate=veloR*0.5f;
	
	
	if (acsel1>0.4f)fx2.emissionRate+=acsel1*14.4f;
	if (AddOnCollisionFX)fx2.emissionRate+=acsel1*84.4f;
	
	if (OnLand1==0){
		fx1.emissionRate=0;
		fx2.emissionRate=0;
		}
		// The collision burst is cleared after one frame.
		AddOnCollisionFX=false;
	
	// Both systems stay silent for the first two seconds.
	if (FXlock<5)FXlock+=Time.deltaTime;
	if (FXlock<2){
		fx1.emissionRate=0;
		fx2.emissionRate=0;
	}
	
	}
	
	public void OnTriggerEnter(Collider other) {
	vibro=true;
	OnLand1=1;
	gravel1.OnLand=true;
	AddOnCollisionFX=true;
	
	}
	
	public void OnTriggerExit(Collider other) {
	vibro=false;
	OnLand1=0;
	gravel1.OnLand=false;
	
	}

	
}
