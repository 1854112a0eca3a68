/*
 * Runs the spot-the-plane scene: it spawns waves of decoy planes plus each special plane not yet
 * found, and shows localized text and voice as sprite and audio on its own object. WanderPlane
 * reports taps through PlaneFound and WrongMessage. A found plane sets planeFound, which fades
 * every plane out. The next tap then spawns another wave until numText reaches maxWavesOfPlanes,
 * and the find after that sets experienceDone so the following tap moves on.
 */
using UnityEngine;

[System.Serializable]
public class WanderPlaneManager : MonoBehaviour
{

	public float originalWidth;
	public float originalHeight;
	
	private Vector3 scale;
	public int spawnAmount;
	
	public bool planeFound;
	public string language;
	
	public int numText;
	public float textAlpha;
	public int maxWavesOfPlanes;
	
	public bool plane1Found;
	public bool plane2Found;
	public bool plane3Found;
	
	public int lastPlaneFoundNum;
	
	public bool start;
	public bool experienceDone;
	public GameObject clickMessage;
	
	public WanderPlaneManager() {
		originalWidth = 1920f;
		originalHeight = 1080f;
	}

	public void Start ()
	{
		spawnAmount = 5;
		
		// Language picks the Resources subfolder for every text sprite and voice clip.
		language = (GameObject.Find ("AppManager").GetComponent(typeof(AppManager)) as AppManager).language;
		
		((GetComponent(typeof(SpriteRenderer))) as SpriteRenderer).sprite = Resources.Load("Obervation/"+language+"/textStart", typeof(Sprite)) as Sprite;
		
		textAlpha = 1;
		maxWavesOfPlanes = 2;
		
		clickMessage = GameObject.Find("clickMessage");
		
		// The start text starts transparent and Update fades it in; textAlpha stays 1 until the first tap.
		Color color = GetComponent<Renderer>().material.color;
		color.a = 0;
		GetComponent<Renderer>().material.color = color;
		
		start = true;		
		// The first wave has 5 decoys and all 3 special planes.
		SpawnPlanes(spawnAmount);
	}
	
	public void Update ()
	{
		
		// Every frame, it fades the text toward textAlpha, so setting textAlpha elsewhere shows or
		// hides it.
		CustomFunctions.Fade(gameObject, textAlpha, 0.05f);
		
		if(CustomFunctions.IsPressedUp(gameObject) == true){
			// With maxWavesOfPlanes 2: the first find plus a tap spawns wave two (numText 1), and
			// the second find plus a tap spawns wave three (numText 2). The third find then sets
			// experienceDone in PlaneFound.
			if(planeFound == true  && numText < maxWavesOfPlanes){
				gameObject.transform.GetChild(0).GetComponent<AudioSource>().Play();
				SpawnPlanes(spawnAmount);
				planeFound = false;
				textAlpha = 0;
				lastPlaneFoundNum = 0;
				clickMessage.SendMessage("FadeToggle");
				numText++;
			}
			if(experienceDone == true){
				Object.Destroy(GameObject.Find("clickMessage"));
				GameObject.Find("NextBar").SendMessage("SlideOutNext");
			}
			
			// Every tap hides the text and stops the voice, including the first tap, which only
			// dismisses the start text.
			textAlpha = 0;
			GetComponent<AudioSource>().Stop();
		}
	}
	
	public void SpawnPlanes (int spawnAmount)
	{
		for(int i=0;i<spawnAmount;i++){
			Object.Instantiate(Resources.Load("Obervation/PlanePre") as GameObject);
		}
		
		if(plane1Found == false)SpawnSpecial(1);
		if(plane2Found == false)SpawnSpecial(2);
		// Skipping found planes means later waves carry fewer special planes, for example 2 after
		// one find.
		if(plane3Found == false)SpawnSpecial(3);
	}
	
	public void SpawnSpecial (int num)
	{
		
		GameObject clone = Object.Instantiate(Resources.Load("Obervation/PlanePre") as GameObject);
		// WanderPlane.Start parses the trailing digit of this name and loads its sprites from it,
		// so the name format must stay "PlaneChosen" followed by one digit.
		clone.name = "PlaneChosen"+num;
		(clone.GetComponent(typeof(WanderPlane)) as WanderPlane).chosenPlane = true;
		
		clone.tag = "special";
	}

	public void WrongMessage ()
	{
		
		GetComponent<AudioSource>().Stop();
		
		GetComponent<AudioSource>().clip = Resources.Load("Obervation/"+language+"/Audio/voiceWrong") as AudioClip;
		GetComponent<AudioSource>().Play();
		
		// Scale 1 here and 2 in PlaneFound size the shared text sprite for each message.
		transform.localScale = new Vector3(1,1,1);
		
		((GetComponent(typeof(SpriteRenderer))) as SpriteRenderer).sprite = Resources.Load("Obervation/"+language+"/wrongPlaneMessage", typeof(Sprite)) as Sprite;
		
		textAlpha = 1;
		
	}
	
	public void PlaneFound (int planeNum)
	{
		// Stops the clip on child 0 that Update plays when a new wave starts.
		gameObject.transform.GetChild(0).GetComponent<AudioSource>().Stop();
		
		// SubTitleObser reads this value to slide in the matching subtitle; Update resets it to 0
		// on the next wave.
		lastPlaneFoundNum = planeNum;	
		
		if(planeNum == 1)plane1Found = true;
		if(planeNum == 2)plane2Found = true;
		if(planeNum == 3)plane3Found = true;
				
		transform.localScale = new Vector3(2,2,2);
		// Every WanderPlane sees this and fades out, found plane included.
		planeFound = true;
		textAlpha = 1;
		((GetComponent(typeof(SpriteRenderer))) as SpriteRenderer).sprite = Resources.Load("Obervation/"+language+"/text"+lastPlaneFoundNum, typeof(Sprite)) as Sprite;
		GetComponent<AudioSource>().clip = Resources.Load("Obervation/"+language+"/Audio/voice"+lastPlaneFoundNum) as AudioClip;
		
		GetComponent<AudioSource>().Play();
		
		clickMessage.SendMessage("FadeToggle");
		
		// This is true only on the find after the last wave, which makes the next tap remove
		// clickMessage and send SlideOutNext.
		if(numText == maxWavesOfPlanes)experienceDone = true;
		
	}

}
