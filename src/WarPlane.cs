/*
 * Runs the air warfare lesson as a sequence of modes: Immelmann, then BarrelRoll, then Deflection,
 * then END. A tap on the plane starts it; each mode loads its Par prefab, points the arrow and
 * plays its voice clip. setDirection feeds in swipes, and a swipe matching the mode calls Swiped,
 * which locks input and sends the mode name to MovieTextureIdle in Stop_Vid. VideoStopped and then
 * VideoDone, sent from outside, advance the mode and reopen input on the next frame.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
//Plane Class
//This is the main Class for all the movies, animations and music
//Attached to the plane
[System.Serializable]
public class WarPlane : MonoBehaviour {
	public string swipeDirection;

	public string warefareMode;

	public bool experenceStart;

	public int animationIdexIdle;
	public int animationIdexDeflection;
	public int animationIdexBarrel;
	public int animationIdexImmelman;
	public bool idle;
	public bool lockInput;

	/// <summary>
	/// Target alpha for the arrow; Start zeroes its material, so it stays hidden until a mode sets
	/// this to 1.
	/// </summary>
	public int arrowAlpha;
	public Material[] materials;

	public bool playedMovie;

	public GameObject arrow;
	public GameObject videoPlane;

	public AudioClip introVoice;
	public AudioClip deflectionVoice;
	public AudioClip barrelRollVoice;
	public AudioClip immelmannVoice;
	// Use this for initialization
	void Start () {
		idle=true;
		arrow=GameObject.Find("arrow");
		Color objectColor = arrow.transform.GetComponent<Renderer>().material.color;
		objectColor.a = 0;
		arrow.transform.GetComponent<Renderer>().material.color = objectColor;
		videoPlane=GameObject.Find("VideoPlane");
		string language=GameObject.Find("AppManager").GetComponent<AppManager>().language;
		introVoice = Resources.Load("AirWarfare/"+language+"/Audio/Intro to Adv Skill Training")as AudioClip;
		deflectionVoice = Resources.Load("AirWarfare/"+language+"/Audio/Expl of Spiral Dive Recovery")as AudioClip;
		barrelRollVoice = Resources.Load("AirWarfare/"+language+"/Audio/Expl of Barrel Roll")as AudioClip;
		immelmannVoice = Resources.Load("AirWarfare/"+language+"/Audio/Expl of Brake")as AudioClip;
		GetComponent<AudioSource>().clip=introVoice;
		if(!GetComponent<AudioSource>().isPlaying) GetComponent<AudioSource>().Play();
		
		GameObject.Find("MovieTextureIdle").SendMessage("Resume_Vid");
		
	}//End of Start
	
	// Update is called once per frame
	void Update () {
		// The experenceStart check makes the start tap count once, and the collider is disabled as
		// well.
		if(!experenceStart&&CustomFunctions.IsPressedUp(gameObject)==true){
			experenceStart=true;
			GetComponent<Collider2D>().enabled=false;
		}

		CustomFunctions.Fade(arrow,arrowAlpha,.05f);


        // Runs every idle frame after the start, so lockInput is cleared again on the first frame
        // after VideoDone sets idle.
        if (experenceStart == true && idle == true){
            lockInput = false;
            // Only while no mode has been set, so the Immelmann setup happens once.
            if (warefareMode == string.Empty){

                warefareMode = "Immelmann";
                // With no MovieTexture object for the mode, any old Par object is destroyed and a
                // fresh one is instantiated and renamed so that later Find calls match it;
                // otherwise its first child is reactivated.
                if (GameObject.Find("MovieTexture" + warefareMode) == null){
                    Destroy(GameObject.Find("Par" + warefareMode));
                    GameObject par = Instantiate(Resources.Load("AirWarfare/Par" + warefareMode) as GameObject);
                    par.name = "Par" + warefareMode;
                }else GameObject.Find("Par" + warefareMode).transform.GetChild(0).gameObject.SetActive(true);
				// Arrow angles pair with swipes: 270 for RIGHT (Immelmann), 0 for UP (BarrelRoll),
				// 180 for DOWN (Deflection).
				var arrowRotate=270;//rotates the arrow
				arrow.transform.eulerAngles=new Vector3(arrow.transform.eulerAngles.x,arrow.transform.eulerAngles.y,arrowRotate);
				arrowAlpha=1;
				GetComponent<AudioSource>().clip=immelmannVoice;
				if(!GetComponent<AudioSource>().isPlaying) GetComponent<AudioSource>().Play();
            }

        }//End of if statement

        //Swipe Piloting 
        if (swipeDirection == "DOWN" && warefareMode == "Deflection") Swiped();
        // swipeDirection is not cleared, so Swiped repeats every frame while it matches; the
        // playedMovie check in Swiped stops Stop_Vid being resent once VideoStopped has run, and
        // the next mode never matches the old direction.
        if (swipeDirection == "UP" && warefareMode == "BarrelRoll") Swiped();
        if (swipeDirection == "RIGHT" && warefareMode == "Immelmann") Swiped();
        if (warefareMode == "END" ) GameObject.Find("NextBar").SendMessage("SlideOutNext");
	}//End of Update
	
	//At  the ends of a loop, this function is called
	public virtual void Swiped(){
		idle=false;
		lockInput=true;
		arrowAlpha=0;
		GetComponent<AudioSource>().Stop();
		if(!playedMovie) GameObject.Find("MovieTextureIdle").SendMessage("Stop_Vid",warefareMode);
		
	}
	
	/// <summary>
	/// playedMovie both blocks repeat Stop_Vid messages and lets VideoDone advance the mode.
	/// </summary>
	public virtual void VideoStopped(){
		GameObject.Find("PlaneEngineSound").GetComponent<AudioSource>().Stop();
		playedMovie=true;
	
	}
	public virtual void VideoDone(){
		GameObject.Find("PlaneEngineSound").GetComponent<AudioSource>().Play();
		// The else-if chain advances one step per call; if VideoStopped has not run, the mode
		// stays the same but idle and input still reset.
		if(warefareMode=="Deflection"&&playedMovie==true) warefareMode="END";
		else if(warefareMode=="BarrelRoll"&&playedMovie==true){
			warefareMode="Deflection";
			if(GameObject.Find("MovieTexture"+warefareMode)==null){
				Destroy(GameObject.Find("Par"+warefareMode));
				GameObject par=Instantiate(Resources.Load("AirWarfare/Par"+warefareMode)as GameObject);
				par.name="Par"+warefareMode;
			}else GameObject.Find("Par"+warefareMode).transform.GetChild(0).gameObject.SetActive(true);
			
			var arrowRotate=180;//rotates the arrow
			arrow.transform.eulerAngles=new Vector3(arrow.transform.eulerAngles.x,arrow.transform.eulerAngles.y,arrowRotate);
			arrowAlpha=1;
			
			GetComponent<AudioSource>().clip=deflectionVoice;
			if(!GetComponent<AudioSource>().isPlaying) GetComponent<AudioSource>().Play();
			
			
		}else if(warefareMode=="Immelmann"&&playedMovie==true){
			warefareMode="BarrelRoll";
			if(GameObject.Find("MovieTexture"+warefareMode)==null){
				Destroy(GameObject.Find("Par"+warefareMode));
				GameObject par=Instantiate(Resources.Load("AirWarfare/Par"+warefareMode)as GameObject);
				par.name="Par"+warefareMode;
			}else GameObject.Find("Par"+warefareMode).transform.GetChild(0).gameObject.SetActive(true);
			var arrowRotate=0;
			arrow.transform.eulerAngles=new Vector3(arrow.transform.eulerAngles.x,arrow.transform.eulerAngles.y,arrowRotate);
			arrowAlpha=1;
			
			GetComponent<AudioSource>().clip=barrelRollVoice;
			if(!GetComponent<AudioSource>().isPlaying) GetComponent<AudioSource>().Play();
			
			
			
		}
		GameObject.Find("MovieTextureIdle").SendMessage("Resume_Vid");
        idle = true;
        playedMovie = false;
        Debug.Log("mode has changed to " + warefareMode);
	}//End of Video Done
    //Getting the swipDirection
	
	
	public virtual void setDirection(string SwipeDirection){
        // Swipes that arrive between Swiped and the next idle frame are dropped.
        if (!lockInput) swipeDirection = SwipeDirection;
    }
	//Kill all audio atthe end of the scene
	public virtual void OnDisable(){
		Resources.UnloadAsset(introVoice);
		Resources.UnloadAsset(deflectionVoice);
		Resources.UnloadAsset(barrelRollVoice);
		Resources.UnloadAsset(immelmannVoice);

		
	}//End of OnDisable
	
	
    
}//End of Script
