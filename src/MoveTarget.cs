using UnityEngine;

//script creates a sin wave Lissajous figure for the target movement in the AI challenge level

public class MoveTarget : MonoBehaviour {
	private float speed1 = .25f; //adjusts the length of the figure
	private float speed2 = .5f; //adjusts the height of the figure
	private float xRange = 5.5f; //adjusts the size of the sin wave
	private float yRange = 5.5f; //adjusts the size of the sin wave
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// speed2 is twice speed1, so y cycles twice per x cycle and traces a figure eight within
		// ±5.5 on both axes. z is left unchanged.
		float x = Mathf.Sin (Time.time*speed1) * xRange;
		float y = Mathf.Sin (Time.time*speed2) * yRange;
		transform.position = new Vector3(x, y, transform.position.z);
	}
}
