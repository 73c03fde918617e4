/*
 * Starts the cam_dirt1 animation at a random whole second from 0 through 4, so copies of it do not
 * run in step.
 */
using System;
using UnityEngine;

[Serializable]
public class AnimRandomStart : MonoBehaviour
{
	public virtual void Start()
	{
		animation["cam_dirt1"].time = (float)UnityEngine.Random.Range(0, 5);
	}

	public virtual void Update()
	{
	}
}
