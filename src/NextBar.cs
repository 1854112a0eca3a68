using UnityEngine;

//the bar that leads on to the next lesson: it slides into view when a lesson ends

public class NextBar : MonoBehaviour {

	public float shownY = -7.5f;
	public float hiddenY = -12;
	public float goalY;

	void Start () {
		goalY = hiddenY;
		transform.position = new Vector3(transform.position.x, hiddenY, transform.position.z);
	}

	void Update () {
		transform.position = new Vector3(transform.position.x, CustomFunctions.LerpEase(transform.position.y, goalY, .05f), transform.position.z);
	}

	//eases the bar into view
	public void SlideOutNext(){
		goalY = shownY;
	}

	//eases the bar back out of view
	public void SlideInNext(){
		goalY = hiddenY;
	}
}
