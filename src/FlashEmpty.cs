/*
 * Plays a flash when the player enters. Tone mapping goes bright, the audio pitch dips and
 * recovers, the player is moved to Mountains, then the image fades back. inflash goes from 1
 * (start) to 2 (countdown) to 0 (idle), and ToneMap's values are copied to ToneMap2 and ToneMap3
 * each frame.
 */
using UnityEngine;
   
[System.Serializable]
public class FlashEmpty : MonoBehaviour
{
public Tonemapping1 ToneMap;
public Tonemapping1 ToneMap2;
public Tonemapping1 ToneMap3;
public AudioSource Audio1 ;
public int inflash;
public int timer= 100;
public Transform FPSCpos;
public Transform Mountains;
void Start () {

}

public int pitch1;
public int flashup;
void Update () {
if(inflash == 1)
{
flashup =  1;
ToneMap.middleGrey = 1;
timer = Random.Range(100, 200);
if(timer> 400) timer = Random.Range(400, 5000);
Audio1.pitch = 3;
pitch1 = 2;
inflash = 2;

}
if(inflash == 2 &&	timer> -2 )
{
timer-=1;


if(timer< 1)ToneMap.middleGrey = 0;
// Runs every frame while the countdown is under 100; timer counts frames, so the delay depends on
// frame rate.
if(timer <100 )FPSCpos.position = Mountains.position;
if(flashup == 1) ToneMap.white = Mathf.MoveTowards(ToneMap.white,0, 0.05f );
}

if(timer < 0 && inflash !=1 )
{
ToneMap.middleGrey = Mathf.MoveTowards(ToneMap.middleGrey,0.19f, 0.01f );
ToneMap.white = Mathf.MoveTowards(ToneMap.white,0.94f, 0.005f );
}
if(ToneMap.white == 0.94f)
{
inflash = 0;
timer =100;
}
// Pitch drops 0.1 a frame from 3 until it falls below 0.1, then climbs 0.1 a frame until it is
// above 1.
if(pitch1 ==2 && Audio1.pitch >0) Audio1.pitch = Audio1.pitch -0.1f; else if(Audio1.pitch <0.1f)pitch1 = 1;

if(pitch1 ==1 && Audio1.pitch <1) Audio1.pitch = Audio1.pitch + 0.1f ;
if(pitch1 ==1 && Audio1.pitch >1)pitch1 = 0;

ToneMap2.middleGrey = ToneMap.middleGrey;
ToneMap3.middleGrey = ToneMap.middleGrey;

ToneMap2.white = ToneMap.white;
ToneMap3.white = ToneMap.white;

}


void OnTriggerEnter(Collider other) 
{
if(other.tag == "Player")
{
inflash = 1;
}

}

void OnTriggerExit(Collider other) 
{
if(other.tag == "Player")
{
inflash = 2;
}

}
}
