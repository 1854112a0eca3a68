using UnityEngine;

// script controlls the saturation of the vignetting - increases vinette intensity when the player dies

public class CameraVignetteController : MonoBehaviour {

	public Vignetting vignet;
	public float vignetGoal;

	// Use this for initialization
	void Start () {
	
		vignet = (Vignetting) GetComponent(typeof(Vignetting));
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Closes deltaTime*2 of the gap each frame, about 3.3% at 60 fps.
		vignet.intensity = Mathf.Lerp(vignet.intensity, vignetGoal, Time.deltaTime*2.0f);
	
	}
	//passes the fade value from Player.cs
	public void setVignetGoal(float VignetGoal){

		vignetGoal = VignetGoal;

	}
}
