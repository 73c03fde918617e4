/*
 * Darkens the scene while the player is inside the trigger and restores it after they leave.
 * Inside, the fog thins, rtLight dims and the ambient colour falls toward black. After exit, each
 * is stepped back to fixed targets until all arrive or 2000 frames pass, and inbunker goes back to
 * 0. All steps are per frame, so fade speed follows frame rate.
 */
using UnityEngine;

[System.Serializable]
public class Fog_bunker : MonoBehaviour {
public int inbunker;
public Light rtLight;
public int timer;


void Start () {

}

void Update () 
{
if(inbunker == 1)
{
if(RenderSettings.fogDensity > 0.001f) 
{
RenderSettings.fogDensity -= 0.00002f;
}
if(rtLight.intensity > 0.5f)
{
rtLight.intensity -= 0.05f;
}
if(rtLight.intensity < 0.5f)
{
// Once the intensity dips below 0.5 it is set to 0.05, and it stays there while the player is
// inside.
rtLight.intensity = 0.05f;
}

if(RenderSettings.ambientLight.r >0)
{
// A channel can end up to 0.001 below zero, since it is checked before it is lowered.
float valuer = RenderSettings.ambientLight.r-0.001f;
Color value = RenderSettings.ambientLight;
value.r = valuer;
RenderSettings.ambientLight = value ;
}
if(RenderSettings.ambientLight.g >0)
{
float valueg = RenderSettings.ambientLight.g-0.001f;
Color value2 = RenderSettings.ambientLight;
value2.g = valueg;
RenderSettings.ambientLight = value2 ;
}
if(RenderSettings.ambientLight.b >0)
{
float valueb = RenderSettings.ambientLight.b-0.001f;
Color value3 = RenderSettings.ambientLight;
value3.b = valueb;
RenderSettings.ambientLight = value3 ;
}
}

if(inbunker == 2)
{
timer +=1;
// From a fog density of 0.001 this needs 100 frames, the light needs 175 frames from 0.05, and
// blue about 208 from 0, so in that case the targets are reached long before the cap.
RenderSettings.fogDensity = Mathf.MoveTowards(RenderSettings.fogDensity,0.002f,0.00001f );
if(rtLight.intensity < 1.8f)
{
rtLight.intensity += 0.01f;
}
if(RenderSettings.ambientLight.r <0.1568f)
{
float valuer2 = RenderSettings.ambientLight.r+0.001f;
Color value4 = RenderSettings.ambientLight;
value4.r = valuer2;
RenderSettings.ambientLight = value4 ;
}
if(RenderSettings.ambientLight.g <0.1921f)
{
float valueg2 = RenderSettings.ambientLight.g+0.001f;
Color value5 = RenderSettings.ambientLight;
value5.g = valueg2;
RenderSettings.ambientLight = value5 ;
}
if(RenderSettings.ambientLight.b <0.2078f)
{
float valueb2 = RenderSettings.ambientLight.b+0.001f;
Color value6 = RenderSettings.ambientLight;
value6.b = valueb2;
RenderSettings.ambientLight = value6 ;
}
// The fade ends once the fog (MoveTowards lands on its target exactly), the light and the ambient
// colour are all back, or after 2000 frames.
if(RenderSettings.fogDensity ==  0.002f && rtLight.intensity >= 1.8f && RenderSettings.ambientLight.r >= 0.1568f && RenderSettings.ambientLight.g >= 0.1921f && RenderSettings.ambientLight.b >= 0.2078f || timer > 2000)
{
inbunker = 0;
timer = 0;
}
}

}


void OnTriggerEnter(Collider other) 
{
if(other.tag == "Player"){inbunker =1;}
}

void OnTriggerExit(Collider other) 
{
if(other.tag == "Player"){inbunker =2;}
}
}
