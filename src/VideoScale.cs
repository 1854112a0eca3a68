using UnityEngine;
using UnityEngine.SocialPlatforms;

//For the video, resizes the video according to the aspect ratio
//attached to the video
[System.Serializable]
public class VideoScale : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Screens at 16:9 (1.777778) or wider keep their scale, and narrower screens grow the
		// video.
		float tempAsp= GameObject.Find("Main Camera").GetComponent<Camera>().aspect;
		if(tempAsp<=1.777778f){
			// For example, a 4:3 aspect of 1.333 gives (1.333 - 1.777) * 0.8 = -0.355, so 0.355 is
			// added to each scale axis.
			tempAsp-=1.777f;
			tempAsp*=.8f;
			transform.localScale=new Vector3(Mathf.Abs(tempAsp),Mathf.Abs(tempAsp),Mathf.Abs(tempAsp))+transform.localScale;
		}
	}//End of Start
	
}//End of Script
