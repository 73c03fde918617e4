/*
 * Measures the frame rate over windows of updateInterval seconds, shows it in the GUIText and
 * stores it in fps1. When bfcar1.grass_dynamics is set, it also nudges the terrain detail and tree
 * billboard distances every frame, raising them above one rate and lowering them below another,
 * judged by the last measured value. adaptTree picks the threshold band and starts at 1; bands 2
 * and 3 also move the shadow distance.
 */
using UnityEngine;

[System.Serializable]
public class FPS_COUNTER : MonoBehaviour {
public float updateInterval = 0.5f;
public Terrain TR1;
public VarBufferScr bfcar1;
private float accum = .01f; // FPS accumulated over the interval
private float frames =.001f; // Frames drawn over the interval
private float timeleft; // Left time for current interval
public int fps1; 
private int adaptTree = 1 ;
public GameObject Cam1;
public GameObject Cam2;
public GameObject TR2;
public GameObject PT1;
public GameObject Wind1;
public AntialiasingAsPostEffect FSAA;


void Update () {
	timeleft -= Time.deltaTime;
	// Sums instantaneous rates: at 0.01 s per frame and timeScale 1, each frame adds 100, so after
	// 0.5 s accum/frames gives 100.
	accum += Time.timeScale/Time.deltaTime;
	++frames;
	
	// Interval ended - update GUI text and start new interval
	if( timeleft <= 0.0f )
	{
		// display two fractional digits (f2 format)
		 guiText.text ="FPS:" + (accum/frames).ToString("f2");
		fps1 =(int)(accum/frames);
		timeleft = updateInterval;
		accum = 0.0f;
		frames = 0;
	}
	
	
if(bfcar1.grass_dynamics)
{

if(adaptTree==1)
{
// Between 110 and 140 fps nothing changes. Each limit is checked before the step, so a distance
// can pass it by one step.
if(fps1>140)
{
if( TR1.detailObjectDistance<250)TR1.detailObjectDistance = TR1.detailObjectDistance+.25f;
if( TR1.treeBillboardDistance<300)TR1.treeBillboardDistance = TR1.treeBillboardDistance+5;
}
if(fps1<110)
{
if(TR1.detailObjectDistance>45)TR1.detailObjectDistance = TR1.detailObjectDistance-.25f;
if(TR1.treeBillboardDistance>2)TR1.treeBillboardDistance = TR1.treeBillboardDistance-5;
}
}

if(adaptTree==2)
{
if(fps1>50)
{
if( TR1.detailObjectDistance<350)TR1.detailObjectDistance = TR1.detailObjectDistance+.25f;
if( TR1.treeBillboardDistance<300)TR1.treeBillboardDistance = TR1.treeBillboardDistance+1;
if(QualitySettings.shadowDistance<300)QualitySettings.shadowDistance = QualitySettings.shadowDistance+1;
}
if(fps1<40)
{
if(TR1.detailObjectDistance>25)TR1.detailObjectDistance = TR1.detailObjectDistance-.25f;
if(TR1.treeBillboardDistance>50)TR1.treeBillboardDistance = TR1.treeBillboardDistance-1;
if(QualitySettings.shadowDistance>50)QualitySettings.shadowDistance = QualitySettings.shadowDistance-1;
}
}

if(adaptTree==3)
{
if(fps1>32)
{
if( TR1.detailObjectDistance<350)TR1.detailObjectDistance = TR1.detailObjectDistance+.25f;
if( TR1.treeBillboardDistance<300)TR1.treeBillboardDistance = TR1.treeBillboardDistance+1;
if(QualitySettings.shadowDistance<300)QualitySettings.shadowDistance = QualitySettings.shadowDistance+1;
}
if(fps1<30)
{
if(TR1.detailObjectDistance>25)TR1.detailObjectDistance = TR1.detailObjectDistance-.25f;
if(TR1.treeBillboardDistance>50)TR1.treeBillboardDistance = TR1.treeBillboardDistance-1;
if(QualitySettings.shadowDistance>50)QualitySettings.shadowDistance = QualitySettings.shadowDistance-1;
}
}}
	
}

	
	
void OnGUI () 
{ 
}
}
