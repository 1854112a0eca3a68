using UnityEngine;

//the plane the principles of flight lesson has the user drag

public class PlaneDrag : MonoBehaviour {

	public AudioClip liftVoice;
	public int introAnimationindex;
	public bool slideOver;
	public bool experenceOver;
	public bool audioDone;
	public Vector3 destination;
}
