/*
 * Drives the plane description panel and the three plane sounds. A press-up on this object starts
 * the experience and disables its collider. After that, each frame either shows the description
 * and close button for the plane in the trigger box, plays only that plane's sound and slides
 * NextBar in, or hides them, plays all three sounds easing volume to 1 and slides NextBar out.
 * Close clears the trigger-box state.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;


[System.Serializable]
public class PlaneManager : MonoBehaviour {
	//GUI RESIZER
	public float originalWidth=1920f;
	public float originalHeight=1080f;
	Vector3 scale ;
	//END OF GUI RESIZER 
	public bool planeInTriggerBox;
	public string planeTouchedName;
	public string planeNameInBox;
	public int numInTriggerBox;
	public string language;

	public GameObject planeDescription;
	public bool reset;
	
	public AudioSource plane1;
	public AudioSource plane2;
	public AudioSource plane3;
	public bool experenceStart;
	//Objects
	public GameObject closeButton;
	// Use this for initialization
	void Start () {
		language=GameObject.Find("AppManager").GetComponent<AppManager>().language;
		planeTouchedName="none";
		planeDescription=GameObject.Find("PlaneDescription");
		Color objectColor = planeDescription.transform.GetComponent<Renderer>().material.color ;
		objectColor.a = 0 ;
		planeDescription.transform.GetComponent<Renderer>().material.color = objectColor ;
		closeButton = GameObject.Find("closeButton");
		
		
	}
	
	// Update is called once per frame
	void Update () {
		//PLANE DESCRIPTION SWITCH
		if(planeInTriggerBox==true&&experenceStart==true){
			// The plane number is the character at index 5 of its name, e.g. Plane3 gives 3;
			// numbers outside 1 to 3 leave the sounds as they were.
			numInTriggerBox=int.Parse(planeNameInBox.Substring(5,1));
			planeDescription.GetComponent<SpriteRenderer>().sprite= Resources.Load("AircraftTypes/"+language+"/PlaneDescription"+numInTriggerBox,typeof(Sprite))as Sprite;
			CustomFunctions.Fade(planeDescription,1f,.05f);
			CustomFunctions.Fade(closeButton,1f,.05f);
			
			
			switch (numInTriggerBox) {
			case 1:
				// The isPlaying check keeps the clip from restarting every frame.
				if(!plane1.isPlaying)plane1.Play();
				plane2.Stop();
				plane3.Stop();
			break;
			case 2:
				if(!plane2.isPlaying)plane2.Play();
				plane1.Stop();
				plane3.Stop();
			break;
			case 3:
				if(!plane3.isPlaying)plane3.Play();
				plane1.Stop();
				plane2.Stop();
			break;
			
				}
			GameObject.Find("NextBar").SendMessage("SlideInNext");
		}else if(experenceStart==true){
			CustomFunctions.Fade(planeDescription,0,.05f);
			CustomFunctions.Fade(closeButton,0,.05f);
			if(!plane1.isPlaying)plane1.Play();
			if(!plane2.isPlaying)plane2.Play();
			if(!plane3.isPlaying)plane3.Play();
			plane1.volume=CustomFunctions.LerpEase(plane1.volume,1,.05f);
			plane2.volume=CustomFunctions.LerpEase(plane2.volume,1,.05f);
			plane3.volume=CustomFunctions.LerpEase(plane3.volume,1,.05f);
			  GameObject.Find("NextBar").SendMessage("SlideOutNext");
		}//END PLANE DESCRIPTION SWITCH
		
		
		if(CustomFunctions.IsPressedUp(gameObject)==true){
			experenceStart=true;
			// Disabling the collider stops further press-ups from counting.
			GetComponent<Collider2D>().enabled=false;
		}
		 if(experenceStart==true)CustomFunctions.Fade(gameObject,0,.05f);
	}//end Update
	
	//COLOSE FOR BUTTON
	public virtual void Close(){
		if(planeInTriggerBox==true){
			planeInTriggerBox=false;
			// Uses planeNameInBox before it is overwritten, to reset that plane's planeTouched
			// flag.
			GameObject.Find(planeNameInBox).GetComponent<Planes>().planeTouched=false;
			planeNameInBox="none";
		}
	}
}//End of SCript
