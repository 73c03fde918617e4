/*
 * Shows a rotating speech line on this object's TextMesh: Start fills a list of phrases, and
 * Update swaps in a randomly chosen one whenever an accumulated timer passes a random threshold.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Biker_Say : MonoBehaviour
{
    public float timer;
    public UnityScript.Lang.Array str;

    public virtual void Start()
    {
        str = new UnityScript.Lang.Array();
        str.Push("Hey, man! \nWhere my bike?\nPlease leave me your \nand jump:)");
        str.Push("Hi, my name's \nArnold and I Need \nYour Motorcycle");
        str.Push("Hello");
        str.Push("Don't tell anyone\n about me");
        str.Push("Ok, now Jump!");
    }

    public virtual void Update()
    {
        timer += Time.deltaTime * 10;
        // Timer grows ten units per second and the threshold is redrawn every frame from 125 to
        // 399, so a swap comes after roughly 12.5 to 40 seconds. Each pick is any index 0 to
        // length-1, so the same phrase can repeat.
        if (timer <= UnityEngine.Random.Range(125, 400)) { return; }

        int interval = Mathf.RoundToInt(UnityEngine.Random.Range(0, str.length));
        ((TextMesh)GetComponent(typeof(TextMesh))).text = (string)str[interval];
        timer = 0;
    }
}
