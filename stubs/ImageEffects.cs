// Stand-ins for the image effects (renderer post-processing): MonoBehaviours holding the fields the
// scripts set. Nothing is drawn.
using UnityEngine;

public class DepthOfFieldScatter : MonoBehaviour { public float focalSize = 0.05f; }
public class Easyflow : MonoBehaviour { public float MotionScale = 1; }
public class ColorCorrectionCurves : MonoBehaviour { public float saturation = 1; }
public class Vignetting : MonoBehaviour { public float intensity = 0.375f, chromaticAberration = 0.2f; }
public class Tonemapping1 : MonoBehaviour { public float middleGrey = 0.4f, white = 2; }
public class AntialiasingAsPostEffect : MonoBehaviour { }
