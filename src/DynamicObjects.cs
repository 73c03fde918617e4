/*
 * Saves and restores the pose and kinematic flag of every Stone_collision object under Boxes1
 * through PlayerPrefs. Start gathers them, inactive ones included, and keeps their transforms by
 * index. StoreBoxes writes each one under keys ending in that index, and ReStoreBoxes reads them
 * back; Start calls it when NoDefaultObjects is 1. Index i is the only link between a key and an
 * object, so both calls need Start to have run and the hierarchy to give the same order at save
 * and load.
 */
using UnityEngine;

[System.Serializable]
public class DynamicObjects : MonoBehaviour {
	
	private Transform[] BoxPlaces;
	public GameObject Boxes1;
	private Component[] BoxTempB;
	private int NumBoxes;
	
	

void Start () {
BoxTempB = Boxes1.GetComponentsInChildren(typeof(Stone_collision), true);
	 BoxPlaces=new Transform[BoxTempB.Length];
	 NumBoxes =BoxTempB.Length;
	for (int i = 0; i < BoxTempB.Length; i++) 
	{
BoxPlaces[i]=BoxTempB[i].GetComponent<Transform>().transform;
		if (PlayerPrefs.GetInt("NoDefaultObjects") == 1) 
		{
         // With saved state in use, the body is put to sleep before ReStoreBoxes moves it;
         // otherwise it is made non-kinematic so it simulates from its scene pose.
         BoxTempB[i].GetComponent<Rigidbody>().Sleep();

		}
		else

		{

         BoxTempB[i].GetComponent<Rigidbody>().isKinematic = false;
	}
	}
	if (PlayerPrefs.GetInt("NoDefaultObjects") == 1) ReStoreBoxes();
}

void Update () {
// Starts at the box count and drops by one each frame until it reaches zero.
if (NumBoxes>0)NumBoxes --;
}




public void StoreBoxes () 
{
	for (int i = 0; i < BoxPlaces.Length; i++) 
	{
	PlayerPrefs.SetFloat("BoxPlaces_pos_x" + i, BoxPlaces[i].position.x);
	PlayerPrefs.SetFloat("BoxPlaces_pos_y" + i, BoxPlaces[i].position.y);
	PlayerPrefs.SetFloat("BoxPlaces_pos_z" + i, BoxPlaces[i].position.z);
	
	PlayerPrefs.SetFloat("BoxPlaces_rot_x" + i, BoxPlaces[i].rotation.x);
	PlayerPrefs.SetFloat("BoxPlaces_rot_y" + i, BoxPlaces[i].rotation.y);
	PlayerPrefs.SetFloat("BoxPlaces_rot_z" + i, BoxPlaces[i].rotation.z);
	PlayerPrefs.SetFloat("BoxPlaces_rot_w" + i, BoxPlaces[i].rotation.w);
	
	PlayerPrefs.SetInt("BoxPlaces_Static" + i, BoxTempB[i].GetComponent<Rigidbody>().isKinematic? 1:0);
	}
}

public void ReStoreBoxes () 
{
	for (int i = 0; i < BoxPlaces.Length; i++) 
	{
	// PlayerPrefs returns 0 for a missing key, so a box with no saved entry goes to the world
	// origin and comes back non-kinematic.
	float tempx = PlayerPrefs.GetFloat("BoxPlaces_pos_x" + i);
	Vector3 posx = BoxPlaces[i].position;
	posx.x = tempx;
	BoxPlaces[i].position = posx;
	float tempy = PlayerPrefs.GetFloat("BoxPlaces_pos_y" + i);
	Vector3 posy = BoxPlaces[i].position;
	posy.y = tempy;
	BoxPlaces[i].position = posy;
	float tempz = PlayerPrefs.GetFloat("BoxPlaces_pos_z" + i);
	Vector3 posz = BoxPlaces[i].position;
	posz.z = tempz;
	BoxPlaces[i].position = posz;
	
	float tempxx = PlayerPrefs.GetFloat("BoxPlaces_rot_x" + i);
	// The quaternion is written one component at a time and set on the transform once all four are
	// in, since the transform normalizes each rotation it is given.
	Quaternion rotx = BoxPlaces[i].rotation;
	rotx.x = tempxx;
	float tempyy = PlayerPrefs.GetFloat("BoxPlaces_rot_y" + i);
	Quaternion roty = rotx;
	roty.y = tempyy;
	float tempzz = PlayerPrefs.GetFloat("BoxPlaces_rot_z" + i);
	Quaternion rotz = roty;
	rotz.z = tempzz;
	float tempww = PlayerPrefs.GetFloat("BoxPlaces_rot_w" + i);
	Quaternion rotw = rotz;
	rotw.w = tempww;
	BoxPlaces[i].rotation = rotw;
	BoxTempB[i].GetComponent<Rigidbody>().isKinematic = PlayerPrefs.GetInt("BoxPlaces_Static" + i) == 1? true:false;
	}
}
}
