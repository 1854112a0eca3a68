using UnityEngine;

//this script will rotate the 3D model

public class BaseRotate : MonoBehaviour {
	private float amount = 5;
	void Update () {
		// Turns by up to 5 degrees per frame, not scaled by deltaTime, so the turning speed
		// depends on frame rate.
		transform.Rotate(Input.GetAxis ("Vertical") * amount, Input.GetAxis ("Horizontal")*amount, 0);
	}
}
