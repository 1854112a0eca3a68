using UnityEngine;
using UnityEngine.SocialPlatforms;

[System.Serializable]
public class startInstruct : MonoBehaviour {
	public int alpha;
	public GameObject plane;
	// Use this for initialization
	void Start () {
		// Starts fully transparent and fades in. After the plane is first tapped it fades out, and
		// it never reappears.
		Color objectColor = gameObject.GetComponent<Renderer>().material.color;
		objectColor.a = 0;
		gameObject.GetComponent<Renderer>().material.color = objectColor ;
		alpha=1;
		plane=GameObject.Find("Plane");
	}//End of Start()
	
	// Update is called once per frame
	void Update () {
		CustomFunctions.Fade(gameObject,alpha,.05f);
		if(plane.GetComponent<WarPlane>().experenceStart==true)alpha=0;
	}//End of Update
}//End of Script
