/*
 * In replay mode, this component hides the live cars and input and collects camera spots from the
 * box colliders under CamPlaces2. It then keeps cameraR on the chosen spot, raised 5 units.
 * UpdateCam runs every 0.8 seconds, picks the spot whose locator is nearest Bike1 and records that
 * index in bfcar1. The arrow keys step camNum through the spots, and FixedUpdate places and turns
 * the camera on each physics step. Outside replay mode the object deactivates itself. CamPlaces
 * and CamPlacesLocator share indices, so entry i of each comes from the same collider.
 */
using System;
using UnityEngine;

[Serializable]
public class CamReplay : MonoBehaviour
{
	public VarBufferScr bfcar1;

	private Transform[] CamPlaces;

	private Transform[] CamPlacesLocator;

	public Transform Bike1;

	public GameObject CamPlaces2;

	public GameObject Car;

	public GameObject Car1;

	public GameObject Car2;

	public GameObject RHInput;

	public Transform cameraR;

	private Transform CamTarget;

	public float MinDistance;

	private int camNum;

	public bool walkIsSet;

	public CamReplay()
	{
		MinDistance = 150000;
	}

	public virtual void Start()
	{
		if (bfcar1.ReplayMode)
		{
			gameObject.SetActive(true);
			Car.SetActive(false);
			Car1.SetActive(false);
			Car2.SetActive(false);
			RHInput.SetActive(false);
			BoxCollider[] boxes = CamPlaces2.GetComponentsInChildren<BoxCollider>(true);
			CamPlaces = new Transform[boxes.Length];
			CamPlacesLocator = new Transform[boxes.Length];
			// For each collider, the locator is its own transform and the spot is a descendant
			// named Box. If several descendants match, the last one found wins; if none match, the
			// collider itself is used.
			for (int i = 0; i < boxes.Length; i++)
			{
				CamPlacesLocator[i] = boxes[i].transform;
				foreach (Transform child in boxes[i].GetComponentsInChildren<Transform>())
				{
					if (child.name == "Box")
					{
						CamPlaces[i] = child;
					}
				}
				if (!CamPlaces[i])
				{
					CamPlaces[i] = boxes[i].transform;
				}
			}
			// Marker renderers start hidden. They are shown again below when the ShowCameras
			// preference is 1.
			foreach (Renderer marker in gameObject.GetComponentsInChildren<Renderer>(true))
			{
				marker.renderer.enabled = false;
			}
			CamPlaces2.SetActive(false);
			InvokeRepeating("UpdateCam", 0, 0.8f);
		}
		else
		{
			gameObject.SetActive(false);
		}
		if (UnityEngine.PlayerPrefs.GetInt("ShowCameras") == 1)
		{
			ShowCameras();
		}
		if (UnityEngine.PlayerPrefs.GetInt("save_cam_num") == 1)
		{
			// The stored index is restored only when save_cam_num is 1. Update and FixedUpdate
			// bring it back into range.
			camNum = UnityEngine.PlayerPrefs.GetInt("Cam_Num", camNum);
		}
	}

	public virtual void Update()
	{
		if (UnityEngine.Input.GetKeyDown(KeyCode.RightArrow))
		{
			camNum++;
			UnityEngine.PlayerPrefs.SetInt("Cam_Num", camNum);
		}
		if (UnityEngine.Input.GetKeyDown(KeyCode.LeftArrow))
		{
			camNum--;
			UnityEngine.PlayerPrefs.SetInt("Cam_Num", camNum);
		}
		// Stepping past either end wraps around: with 4 spots, 3 plus one becomes 0 and 0 minus
		// one becomes 3.
		if (camNum < 0)
		{
			camNum = CamPlaces.Length - 1;
		}
		if (camNum > CamPlaces.Length - 1)
		{
			camNum = 0;
		}
		camNum = Mathf.Clamp(camNum, 0, CamPlaces.Length - 1);
	}

	public virtual void FixedUpdate()
	{
		camNum = Mathf.Clamp(camNum, 0, CamPlaces.Length - 1);
		cameraR.position = CamPlaces[camNum].position;
		// The factor is deltaTime times 55. At a 0.02 step that is 1.1, which Slerp clamps to 1,
		// so the rotation snaps to the spot's rotation.
		cameraR.transform.rotation = Quaternion.Slerp(cameraR.transform.rotation, CamPlaces[camNum].transform.rotation, Time.deltaTime * 55);
		float raisedY = cameraR.position.y + 5;
		Vector3 position = cameraR.position;
		position.y = raisedY;
		cameraR.position = position;
	}

	public virtual void UpdateCam()
	{
		// Markers are shown at most once, the first time walk is seen true, and only when
		// FilmDirector is 1.
		if (bfcar1.walk && !walkIsSet)
		{
			if (bfcar1.FilmDirector == 1)
			{
				foreach (Renderer marker in gameObject.GetComponentsInChildren<Renderer>(true))
				{
					marker.renderer.enabled = true;
				}
			}
			walkIsSet = true;
		}
		cameraR.position = CamPlaces[camNum].position;
		float raisedY = cameraR.position.y + 5;
		Vector3 position = cameraR.position;
		position.y = raisedY;
		cameraR.position = position;
		// A spot is chosen only if it is nearer than 150000. The strict < keeps the earlier of two
		// equal distances. If no spot qualifies, camNum is left unchanged.
		if (bfcar1.ReplayMode)
		{
			MinDistance = 150000;
			for (int i = 0; i < CamPlaces.Length; i++)
			{
				if (Vector3.Distance(CamPlacesLocator[i].position, Bike1.position) < MinDistance)
				{
					MinDistance = Vector3.Distance(CamPlacesLocator[i].position, Bike1.position);
					bfcar1.ReplayModeCamPlace = i;
					camNum = i;
				}
			}
		}
	}

	public virtual void ShowCameras()
	{
		foreach (Renderer marker in gameObject.GetComponentsInChildren<Renderer>(true))
		{
			marker.renderer.enabled = true;
		}
	}

	public virtual void HideCameras()
	{
		foreach (Renderer marker in gameObject.GetComponentsInChildren<Renderer>(true))
		{
			marker.renderer.enabled = false;
		}
	}
}
