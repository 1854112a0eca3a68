using UnityEngine;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Picks the instruction sprite for the current manoeuvre from the language folder, and fades it
/// out while input is locked or before the scene has started.
/// </summary>
[System.Serializable]
public class Instruct : MonoBehaviour {
	public GameObject planeMode;
	public string mode;
	public int alpha;//Alpha for Fade
	public string language;
	
	// Use this for initialization
	void Start () {
		planeMode=GameObject.Find("Plane");
		alpha=1;
		language=GameObject.Find("AppManager").GetComponent<AppManager>().language;
		
	}
	
	// Update is called once per frame
	void Update () {
		mode=planeMode.GetComponent<WarPlane>().warefareMode;
		// The sprite path is built from the plane's mode, so it reloads every frame and follows
		// mode changes with no notification.
		GetComponent<SpriteRenderer>().sprite=Resources.Load("AirWarfare/"+language+"/instruct"+mode,typeof(Sprite))as Sprite;
		CustomFunctions.Fade(gameObject,alpha,.05f);
		
		// Alpha is set after the Fade call, so the fade sees the new target on the next frame.
		if(planeMode.GetComponent<WarPlane>().lockInput==true||planeMode.GetComponent<WarPlane>().experenceStart==false) alpha=0;
		else alpha=1;
		
	}//End of Update
}//End of Script
