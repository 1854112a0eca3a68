using UnityEngine;

//script drains the saturation from the camera when the Player dies so that we have the "blackAndWhite" affect

public class CameraColorCorrectionController : MonoBehaviour {
	
	public ColorCorrectionCurves colorCorrection;
	/// <summary>
	/// Held as object, so true.Equals only matches once it has been set to true. Null means no
	/// fade.
	/// </summary>
	public object shouldFade;
	
	// Use this for initialization
	void Start () {
	
		colorCorrection = (ColorCorrectionCurves) GetComponent(typeof(ColorCorrectionCurves));
		
	}
	
	// Update is called once per frame
	void Update () {
	
	// Removes 2.5% of the remaining saturation per frame, nearing zero without reaching it.
	if (true.Equals(shouldFade))
		colorCorrection.saturation = Mathf.Lerp(colorCorrection.saturation, 0f, .025f);
	}
	
	//when the player dies, the player script auto calls this and sets the screen black and white!
	public void setScreenBlackAndWhite(){
		
		shouldFade = true;
		
	}
}
