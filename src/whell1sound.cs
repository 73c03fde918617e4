/*
 * Drives this object's AudioSource from a rigidbody's motion and a ground flag. While grounded,
 * pitch creeps up and volume follows speed and spin; otherwise volume fades and pitch falls.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class whell1sound : MonoBehaviour
{
    public collision_play cp_grcollider;
    public Rigidbody carbody;
    public float vol_mult;
    private float pitch1;
    private float old1;

    public whell1sound()
    {
        vol_mult = 1f;
        pitch1 = 1f;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        float spin = carbody.angularVelocity.magnitude;
        // Clamping before use keeps pitch within 0.8–1.2 despite the 0.01 steps below.
        pitch1 = Mathf.Clamp(pitch1, 0.8f, 1.2f);
        audio.pitch = pitch1;
        if (cp_grcollider.gr == 1)
        {
            if (carbody.velocity.magnitude > pitch1)
            {
                pitch1 += 0.01f;
            }
            // Example: speed 50, spin 4, vol_mult 1 gives 0.04 + clamp(0.5 → 0.4) = 0.44.
            audio.volume = (carbody.velocity.magnitude * 0.0008f * vol_mult) + Mathf.Clamp(((spin - 2f) * 0.25f), 0f, 0.4f);
        }
        else
        {
            if (audio.volume > 0f)
            {
                audio.volume -= 0.05f;
            }
            pitch1 -= 0.01f;
        }
    }
}
