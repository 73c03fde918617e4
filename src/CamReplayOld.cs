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

	private int tt;

	public bool walkIsSet;

	public CamReplayOld()
	{
		MinDistance = 150000;
	}

	/// <summary>
	/// This runs whatever ReplayMode is, and moves the camera through UpdateCam every 0.8 s.
	/// </summary>
	public virtual void Start()
	{
		CamTarget = cameraR;
		BoxCollider[] boxes = CamPlaces2.GetComponentsInChildren<BoxCollider>(true);
		CamPlaces = new Transform[boxes.Length];
		CamPlacesLocator = new Transform[boxes.Length];
		for (int i = 0; i < boxes.Length; i++)
		{
			CamPlacesLocator[i] = boxes[i].transform;
			Transform[] children = boxes[i].GetComponentsInChildren<Transform>();
			int num = 0;
			int num2 = children.Length;
			while (num < num2)
			{
				if (children[num].name == "Box")
				{
					CamPlaces[i] = children[num];
				}
				num++;
			}
			if (!CamPlaces[i])
			{
				CamPlaces[i] = boxes[i].transform;
			}
		}
		Renderer[] renderers = gameObject.GetComponentsInChildren<Renderer>(true);
		int num3 = 0;
		int num4 = renderers.Length;
		while (num3 < num4)
		{
			renderers[num3].renderer.enabled = false;
			num3++;
		}
		// UpdateCam is invoked by name, so renaming it silently stops the camera updates.
		InvokeRepeating("UpdateCam", 0, 0.8f);
		if (UnityEngine.PlayerPrefs.GetInt("ShowCameras") == 1)
		{
			ShowCameras();
		}
	}

	public virtual void UpdateCam()
	{
		// walkIsSet makes the marker reveal happen only once.
		if (bfcar1.walk && !walkIsSet)
		{
			if (bfcar1.FilmDirector == 1)
			{
				Renderer[] renderers = gameObject.GetComponentsInChildren<Renderer>(true);
				int num = 0;
				int num2 = renderers.Length;
				while (num < num2)
				{
					renderers[num].renderer.enabled = true;
					num++;
				}
			}
			walkIsSet = true;
		}
		// The camera moves before the nearest spot is chosen, so a new choice shows on the next
		// call.
		cameraR.position = CamPlaces[tt].position;
		float raisedY = cameraR.position.y + 5;
		Vector3 position = cameraR.position;
		position.y = raisedY;
		cameraR.position = position;
		if (bfcar1.ReplayMode)
		{
			// The distance is reset so each call searches afresh from the bike's current position.
			MinDistance = 150000;
			for (int i = 0; i < CamPlaces.Length; i++)
			{
				if (Vector3.Distance(CamPlacesLocator[i].position, Bike1.position) < MinDistance)
				{
					MinDistance = Vector3.Distance(CamPlacesLocator[i].position, Bike1.position);
					bfcar1.ReplayModeCamPlace = i;
					tt = i;
				}
			}
		}
	}

	public virtual void ShowCameras()
	{
		Renderer[] renderers = gameObject.GetComponentsInChildren<Renderer>(true);
		int num = 0;
		int num2 = renderers.Length;
		while (num < num2)
		{
			renderers[num].renderer.enabled = true;
			num++;
		}
	}

	public virtual void HideCameras()
	{
		Renderer[] renderers = gameObject.GetComponentsInChildren<Renderer>(true);
		int num = 0;
		int num2 = renderers.Length;
		while (num < num2)
		{
			renderers[num].renderer.enabled = false;
			num++;
		}
	}
}
