using UnityEngine;

//a plane of the aircraft types screen that the user drags into the box

public class Planes : MonoBehaviour {

	public bool planeTouched;
}
