/*
 * Shows the text and voice for each found medal, and fades this object and the locator toward
 * their alpha fields each frame; the third find hides the locator and slides out NextBar.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

[System.Serializable]
public class MedalManager : MonoBehaviour {
	public float alpha;
	public string language;
	public int medalCount;

	public GameObject locator;
	public float locatorAlpha;
	// Use this for initialization
	void Start () {
		language=GameObject.Find("AppManager").GetComponent<AppManager>().language;
		locator=GameObject.Find("Circle");
		locatorAlpha=1;
		
	}
	
	// Update is called once per frame
	void Update () {
		CustomFunctions.Fade(gameObject,alpha,.05f);
		CustomFunctions.Fade(locator,locatorAlpha,.05f);
	}//end o UPdate
	//MedalFound
	public virtual void MedalFound(int num){
		GetComponent<AudioSource>().Stop();
		GetComponent<AudioSource>().clip= Resources.Load("AircraftTypes/"+language+"/Audio/voice"+num )as AudioClip;
		GetComponent<AudioSource>().Play();
		alpha=1;
		GetComponent<SpriteRenderer>().sprite= Resources.Load("AircraftTypes/"+language+"/text"+num,typeof(Sprite))as Sprite;
		medalCount++;
		// Equality fires only on the third call; later calls increment past it without repeating.
		if(medalCount==3){
			locatorAlpha=0;
			GameObject.Find("NextBar").SendMessage("SlideOutNext");
		}
	}
	//Rest Shader
	public virtual void Main(){
		// Zeroes the material alpha directly, so the Fade in Update starts again from invisible
		// toward alpha.
		Color objectColor = GetComponent<Renderer>().material.color ;
		objectColor.a = 0 ;
		GetComponent<Renderer>().material.color = objectColor ;
	}

}//End of Script
