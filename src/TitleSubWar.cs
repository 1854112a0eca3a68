using UnityEngine;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Only the title whose name is "title" plus the current mode slides to x = 0; every other title
/// slides off to x = -16.
/// </summary>
[System.Serializable]
public class TitleSubWar : MonoBehaviour {
	public GameObject planeMode;
	public string mode;
	// Use this for initialization
	void Start () {
		planeMode=GameObject.Find("Plane");

	}
	
	// Update is called once per frame
	void Update () {
		mode=planeMode.GetComponent<WarPlane>().warefareMode;
		// When the mode is empty, only an object named exactly "title" matches.
		if(gameObject.name=="title"+mode){
			transform.position =new Vector3(CustomFunctions.LerpEase(transform.position.x,0,.05f),transform.position.y,transform.position.z);
		}else{
			transform.position =new Vector3(CustomFunctions.LerpEase(transform.position.x,-16,.05f),transform.position.y,transform.position.z);
		}

	}//End of Update
}//End of Script
