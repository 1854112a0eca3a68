using UnityEngine;
using UnityEngine.SocialPlatforms;


//For the video, slides in the video
//attached to the video
[System.Serializable]
public class SlideInVideo : MonoBehaviour {
	public GameObject plane;
	// Use this for initialization
	void Start () {
		plane=GameObject.Find("Plane");

	}
	
	// Update is called once per frame
	void Update () {
		// Slides the video up to y = 0 once the plane has been tapped, and leaves it wherever it
		// is before then.
		if(plane.GetComponent<WarPlane>().experenceStart==true){
			// LerpEase with 0.05 closes a share of the gap each frame, so the video settles toward
			// 0 without a fixed end time.
			transform.position=new Vector3(transform.position.x,CustomFunctions.LerpEase(transform.position.y,0,.05f),transform.position.z);
		}
	
		
	}//End of Update
}//End of Script
