// Stand-in for the Standard Assets image effects on the camera: each keeps the setting the
// scripts ease; nothing is drawn.
using UnityEngine;

public class Blur : MonoBehaviour
{
	public float blurSize;
}

public class Vignetting : MonoBehaviour
{
	public float intensity;
}

public class ColorCorrectionCurves : MonoBehaviour
{
	public float saturation = 1;
}
