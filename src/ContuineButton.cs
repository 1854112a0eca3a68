/*
 * Continue button that stays hidden until the experience has started with no plane in the trigger
 * box, then fades in; a press-up once it is nearly opaque marks the scene done and loads the next
 * scene.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

[System.Serializable]
public class ContuineButton : MonoBehaviour {
	public GameObject planeManager;
	// Use this for initialization
	void Start () {
		planeManager=GameObject.Find("PlaneManager");
		Color objectColor = GetComponent<Renderer>().material.color ;
		objectColor.a = 0 ;
		GetComponent<Renderer>().material.color = objectColor ;
	}
	
	// Update is called once per frame
	void Update () {
		if(CustomFunctions.IsPressedUp(gameObject)==true){
			// Requiring alpha above 0.9 ignores presses while it is faded out; with planeIndex 2,
			// key completedScenes3 is written as 1.
			if(GetComponent<Renderer>().material.color.a>.9f){
				PlayerPrefs.SetInt("completedScenes"+(GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex+1),1);
				Application.LoadLevel("ClothingPara");

			}
		}
		if(Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("MultiMedia");
		if(planeManager.GetComponent<PlaneManager>().experenceStart==true&&!planeManager.GetComponent<PlaneManager>().planeInTriggerBox)
		CustomFunctions.Fade(gameObject,1f,.05f);
		else CustomFunctions.Fade(gameObject,0,.05f);
	}//End of Update
}//End of Script
