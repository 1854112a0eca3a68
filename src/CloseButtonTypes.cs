using UnityEngine;
using UnityEngine.SocialPlatforms;

[System.Serializable]
public class CloseButtonTypes : MonoBehaviour {
	public GameObject planeManager;
	// Use this for initialization
	void Start () {
		// Each frame it applies the highlight, and a release over the button asks PlaneManager to
		// close the open description.
		planeManager=GameObject.Find("PlaneManager");
		Color objectColor = GetComponent<Renderer>().material.color ;
		objectColor.a = 0 ;
		GetComponent<Renderer>().material.color = objectColor ;
	}
	
	// Update is called once per frame
	void Update () {
		CustomFunctions.BlueHighlight(gameObject);
		if(CustomFunctions.IsPressedUp(gameObject)==true){
			planeManager.SendMessage("Close");
		}
	}//End of Update
}//End of Script
