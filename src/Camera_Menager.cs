/*
 * Holds references to seven cameras, a hands object and bfcar1, with ccam starting at 1. It has no
 * behaviour of its own.
 */
using System;
using UnityEngine;

[Serializable]
public class Camera_Menager : MonoBehaviour
{
	public Camera camera_b;

	public Camera camera_b2;

	public Camera camera_f;

	public Camera camera_movie;

	public Camera camera_dirt;

	public Camera camera_fp;

	public Camera camera_fp2;

	public int ccam;

	public VarBufferScr bfcar1;

	public GameObject hands1;

	public bool replaySetted;

	public Camera_Menager()
	{
		ccam = 1;
	}
}
