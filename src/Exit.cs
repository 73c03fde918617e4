/*
 * Plays a closing sound and fades a full-screen logo in. Any of several inputs kills the running
 * process, except in the editor. Update moves alpha toward 1, and OnGUI draws the first logo with
 * that alpha at a depth in front of other GUI.
 */
using System;
using UnityEngine;

[Serializable]
public class Exit : MonoBehaviour
{
    public Texture2D Logo1;
    public float fadeSpeed = 1.5f;
    public float fadeSpeedOut = 2.8f;
    public float pause = 0.7f;
    public float pauseLeft;
    public bool pauseOn;
    private int drawDepth = -1000;
    private float alpha;
    private int fadeDir = 1;
    private int logoNum;
    public AudioClip aclips;
    private float timerLoad;
    private bool timerLoadBool;

    public virtual void Start() { audio.PlayOneShot(aclips); }

    public virtual void Update()
    {
        // Left click, space, enter, Escape or the 360_Start button end the process at once; in the
        // editor the check is skipped so play mode is not killed.
        if (Input.GetMouseButtonDown(0) || Input.GetKeyDown("space") || Input.GetKeyDown("enter") || Input.GetKeyDown(KeyCode.Escape) || Input.GetButtonDown("360_Start")) if (!Application.isEditor) System.Diagnostics.Process.GetCurrentProcess().Kill();
        if (!pauseOn)
        {
            if (fadeDir > 0)
                alpha += fadeDir * fadeSpeed * Time.deltaTime;
            if (fadeDir < 0)
                alpha += fadeDir * fadeSpeedOut * Time.deltaTime;

            alpha = Mathf.Clamp01(alpha);

            // At full opacity fading halts and pause is copied into pauseLeft.
            if (alpha == 1)
            {
                pauseOn = true;
                pauseLeft = pause;
            }

            // A finished fade-out moves to the next logo and reverses direction. Since only
            // logoNum 0 is drawn, later fades show nothing.
            if (alpha == 0 && fadeDir < 0)
            {
                logoNum += 1;
                fadeDir = -fadeDir;
            }
        }
    }

    public virtual void OnGUI()
    {
        Color color = GUI.color;
        color.a = alpha;
        GUI.color = color;
        // A depth of -1000 puts this texture in front of GUI drawn at higher depths.
        GUI.depth = drawDepth;
        if (logoNum == 0)
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Logo1);
    }
}
