/*
 * Eases grass waving, fog density and fog colour toward one set of values while the player is
 * inside the trigger, and toward another after they leave. The exit fade ends, with inbunker set
 * to 0, once density and colour sit exactly on their targets; grass strength is not checked.
 */
using UnityEngine;

[System.Serializable]
public class Fog_mountains : MonoBehaviour {

public int inbunker;
 public Terrain TR1;
public bool setWind =true;
		
void Start () {

}

void Update () 
{
if(inbunker ==1)
{
TR1.terrainData.wavingGrassStrength =  Mathf.MoveTowards(TR1.terrainData.wavingGrassStrength,0.7f, 0.1f );
RenderSettings.fogDensity = Mathf.MoveTowards(RenderSettings.fogDensity,0.0002f, 0.0001f );
RenderSettings.fogColor = Vector4.MoveTowards(RenderSettings.fogColor, new Color(0.4784f, 0.5764f, 0.6627f, 1f), 0.01f);
}
if(inbunker ==2)
{
TR1.terrainData.wavingGrassStrength =  Mathf.MoveTowards(TR1.terrainData.wavingGrassStrength,0.1f, 0.1f );
RenderSettings.fogDensity = Mathf.MoveTowards(RenderSettings.fogDensity,0.0005f, 0.00001f );
// The two colours are about 0.32 apart, so at 0.001 a frame the colour takes some 316 frames, far
// longer than the 30 frames density needs from 0.0002.
RenderSettings.fogColor = Vector4.MoveTowards(RenderSettings.fogColor, new Color(0.4784f, 0.4764f, 0.3627f, 1f), 0.001f);
if(RenderSettings.fogDensity ==0.0005f && RenderSettings.fogColor == new Color(0.4784f, 0.4764f, 0.3627f, 1f))
{
inbunker = 0;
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
