/*
 * Makes the Lens1 flare flicker: brightness climbs to 1, then falls by 0.0015 or 0.003 a frame to
 * a random floor between 0.6 and 0.85, and climbs again.
 */
using UnityEngine;

[System.Serializable]
public class Enveronment1 : MonoBehaviour {
   private float scale1 = 0.05f;
  private float scale2;
 private float brightness1 = 1.0f;
 public GameObject Lens1;



	
void Start () {

scale1 = 0.05f;

}



void Update () {

brightness1 += scale1;

    if(brightness1 > 1)
    {
    brightness1 = 1;
    scale1 = -( 0.0015f)* Random.Range(1, 3);
    scale2 = Random.Range(0f, 0.25f );
    }

if(brightness1 < 0.85f-scale2)
  {
    brightness1 = 0.85f - scale2;
    scale1 = ( 0.0015f )*Random.Range(1, 3);
  }

 Lens1.GetComponent<LensFlare>().brightness = brightness1;
}
}
