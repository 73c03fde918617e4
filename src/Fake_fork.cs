/*
 * Each frame copies another transform's local y onto this object's local position and leaves its x
 * and z unchanged.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class Fake_fork : MonoBehaviour
{
    public Transform true_fork;

    public Fake_fork()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        float y = true_fork.localPosition.y;
        // Vector3 is a struct, so the position is copied, edited and then assigned back.
        Vector3 localPosition = transform.localPosition;
        localPosition.y = y;
        transform.localPosition = localPosition;
    }
}
