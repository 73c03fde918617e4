/*
 * Each frame sets this object's audio volume from the car's speed scaled by volume1 and sets its
 * pitch from the wheel's spin.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class whell_backsound : MonoBehaviour
{
    public Rigidbody carbody;
    public Rigidbody whellbody;
    private float vel1;
    public float volume1;

    public whell_backsound()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        audio.volume = carbody.velocity.magnitude * 0.005f * volume1;
        vel1 = whellbody.angularVelocity.magnitude;
        // With spin capped at 175, pitch stays within 0.4 to 9.15 (175 × 0.05 + 0.4).
        vel1 = Mathf.Clamp(vel1, 0f, 175f);
        audio.pitch = (vel1 * 0.05f) + 0.4f;
    }
}
