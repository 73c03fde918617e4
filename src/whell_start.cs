/*
 * Plays this object's clip while accelerate is held, speed is under 30 and Space is up, and stops
 * it otherwise.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class whell_start : MonoBehaviour
{
    public Rigidbody carbody;

    public whell_start()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetKey(KeyCode.Keypad8) || Input.GetKey(KeyCode.UpArrow))
        {
            if (((carbody.velocity.magnitude < 30f) && !Input.GetKey(KeyCode.Space)) && !audio.isPlaying)
            {
                audio.Play();
            }
        }
        else
        {
            audio.Stop();
        }
        // These checks sit outside the start branch, so passing 30 or pressing Space also stops a
        // clip that is already playing.
        if (carbody.velocity.magnitude > 30f)
        {
            audio.Stop();
        }
        if (Input.GetKey(KeyCode.Space))
        {
            audio.Stop();
        }
        // Past 3 seconds, playback jumps back to 2, so the 2–3 second span repeats.
        if (audio.time > 3f)
        {
            audio.time = 2f;
        }
    }
}
