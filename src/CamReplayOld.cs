/*
 * Collects camera spots the same way as CamReplay, but it runs whenever enabled: it deactivates
 * nothing and reads no arrow keys or saved index. Start builds the paired spot and locator arrays,
 * then starts UpdateCam every 0.8 seconds. UpdateCam places cameraR 5 units above the current spot
 * and, in replay mode, switches to the spot whose locator is nearest Bike1.
 */
using System;
using UnityEngine;

[Serializable]
public class CamReplayOld : MonoBehaviour
{
	public VarBufferScr bfcar1;

	private Transform[] CamPlaces;

	private Transform[] CamPlacesLocator;

	public Transform Bike1;

	public GameObject CamPlaces2;

	public Transform cameraR;

	private Transform CamTarget;

	public float MinDistance;

	private int camNum;

	public bool walkIsSet;

	public CamReplayOld()
	{
		MinDistance = 150000;
	}

	public virtual void Start()
	{
		CamTarget = cameraR;
		BoxCollider[] boxes = CamPlaces2.GetComponentsInChildren<BoxCollider>(true);
		CamPlaces = new Transform[boxes.Length];
		CamPlacesLocator = new Transform[boxes.Length];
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
		foreach (Renderer marker in gameObject.GetComponentsInChildren<Renderer>(true))
		{
			marker.renderer.enabled = false;
		}
		InvokeRepeating("UpdateCam", 0, 0.8f);
		if (UnityEngine.PlayerPrefs.GetInt("ShowCameras") == 1)
		{
			ShowCameras();
		}
	}

	public virtual void UpdateCam()
	{
		// Markers turn on at most once, on the first call with walk set, and only when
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
		// The camera moves to the spot chosen on the previous call, so a newly nearest spot shows
		// up one call, or 0.8 seconds, later.
		cameraR.position = CamPlaces[camNum].position;
		float raisedY = cameraR.position.y + 5;
		Vector3 position = cameraR.position;
		position.y = raisedY;
		cameraR.position = position;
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
