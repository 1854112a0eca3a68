/*
 * Runs the on-screen layer of a two-stage flying game: a start screen, a timed navigation stage, a
 * shooting stage and a results screen, chosen by the string field mode ("start", "pillars",
 * "shooting"). Start loads language-specific textures, audio and text and freezes time behind the
 * start screen. OnGUI draws whichever screen applies and turns taps into pause, shoot, restart and
 * continue actions. Update runs the countdown, eases Time.timeScale and the overlay alpha toward
 * the paused or running state, and changes stage at 300 or 600 points or when time runs out. Other
 * objects report in through AddScore, setOutOfBounds, SetPullUp and SetShootMode, and pause
 * changes reach the scene's objects as an isPaused message whenever sendMessage is set.
 */
using UnityEngine;
using System;

[System.Serializable]
public class GUI3DGame : MonoBehaviour
{

	public float originalWidth=1920.0f;
	public float originalHeight=1080.0f;
	private Vector3 scale;

	public string language;

	public bool pause;
	public bool sendMessage;
	public bool displayResults;
	public GameObject player;
	public GameObject arrow;
	// Custom GUIStyle that can be asigned in the inspector
	public GUIStyle style;
	public GUIStyle styleStatus;
	public GUIStyle styleObjective;
	public GUIStyle styleResults;
	public GUIStyle pullUpStyle;
	public GUIStyle pauseStyle;
	public GUIStyle markerTextureStyle;
	public GUIStyle markerTextureStyleResult;
	public GUIStyle startTexture;

	/// <summary>
	/// Progress counter: 100, 200 and 300 mark the three navigation targets, with 300 ending that
	/// stage; 400, 500 and 600 mark the shooting targets, with 600 ending the game.
	/// </summary>
	public int score;
	public int scoreTempFormation;
	public string objectiveMessage;

	public AudioSource coin;
	public AudioSource voice;
	public AudioSource music;

	public bool voicePlay;

	public bool outOfBounds;
	/// <summary>
	/// Seconds left before the plane is sent back to the centre while out of bounds; refilled from
	/// outOfBoundsTimerLimit whenever the plane is back inside.
	/// </summary>
	public float outOfBoundsTimer;

	/// <summary>
	/// Stage name that picks the HUD labels, the objective text and the voice clip.
	/// </summary>
	public string mode;

	public string startMessage;

	public string scoreString;
	public string getBackString;
	public string timerString;
	public string goodWorkString;
	public string totalScoreString;

	public string missionString;

	public string missionStringDisplay;

	public Vector2 temp=new Vector2();

	public float styleObjectiveFontSizeMulti;

	//Timer
	public int bulletsUsed;
	/// <summary>
	/// Countdown in seconds, set to 240 in Start; once below zero, Update ends the game the same
	/// way reaching 600 points does.
	/// </summary>
	public float timer;
	public int targetTime;
	public int targetBullets;
	public string minutes;
	public string seconds;

	//PullUp
	public bool pullUp;

	/// <summary>
	/// Seconds since the last shot; OnGUI fires only once this exceeds shootRate.
	/// </summary>
	public float shootTimer;

	public int outOfBoundsTimerLimit;

	//button control
	public bool buttonTimer;
	public float buttonTimerCounter;

	//end screen
	public int goodMessage;

	/// <summary>
	/// Set when score first reaches 100, 200 and 300, so the results screen can show the navigation
	/// targets even after the shooting stage reuses the marker textures.
	/// </summary>
	public bool firstTarget;
	public bool secondTarget;
	public bool thridTarget;

	//Texture
	public Texture pauseTexture;
	public Texture pauseDownTexture;
	public Texture pauseDisplayTexture;

	public Texture restartTexture;
	public Texture continTexture;
	public Texture exitTexture;

	/// <summary>
	/// Marker textures 1 to 3 are switched between the full and empty textures to show progress on
	/// the HUD and on the results screen.
	/// </summary>
	public Texture targetMarkTextureFull;
	public Texture targetMarkTextureEmply;
	public Texture targetMarkTexture1;
	public Texture targetMarkTexture2;
	public Texture targetMarkTexture3;

	public Texture startScreenTexture;

	public float temp1=40;
	public float temp2;



	//display Messages
	public string timeRemaining;
	public string gunneryTargetsHit;
	public string navigationTargetsReached;
	public string bulletsUsedMessage;

	public string pullUpMessage;
	public bool isPlaneFlippedBool;
	public string upsideDown;

	/// <summary>
	/// Filled at indices 1 to 3 in Start and read with goodMessage as the index.
	/// </summary>
	public UnityScript.Lang.Array resultMessages = new UnityScript.Lang.Array();

	/// <summary>
	/// Once set by the continue button, OnGUI draws nothing while the end scene loads.
	/// </summary>
	public bool disableGUI;

	//Audio
	public bool playFlipSoundOnce;
	public AudioSource flipSound;

	/// <summary>
	/// Extra screen-width fractions that move labels for the French text; all three are zero for
	/// English.
	/// </summary>
	public float navigationTargetsMessageOffset;
	public float navigationTargetsMessageOffsetResults;
	public float targetsHitMessageOffset;
	public bool bombMode;
	public int playerWepondMode;

	public float shootRate;



	/// <summary>
	/// The game starts frozen: displayResults and pause are set and timeScale is zeroed at the end,
	/// so the first tap in OnGUI is what starts play.
	/// </summary>
	public void Start () 
	{
		score=300;

		//TRanslation
		language=GameObject.Find("AppManager").GetComponent<AppManager>().language;
		// Textures come from Resources under 3DGame/<language>/, so each language needs its own
		// copies.
		pauseTexture= Resources.Load("3DGame/"+language+"/PauseGame") as Texture;
		pauseDownTexture= Resources.Load("3DGame/"+language+"/PauseGameDown") as Texture;
		restartTexture= Resources.Load("3DGame/"+language+"/Replay") as Texture;
		continTexture= Resources.Load("3DGame/"+language+"/Continue") as Texture;
		exitTexture= Resources.Load("3DGame/"+language+"/Exit") as Texture;



		pauseDisplayTexture=pauseTexture;

		// The GUITexture is a dimming overlay; starting it fully transparent lets Update fade it
		// in while paused.
		Color startColor = this.GetComponent<GUITexture>().color;
		startColor.a = 0.0f;
		this.GetComponent<GUITexture>().color = startColor;


		player=GameObject.Find("Player");
		arrow=GameObject.Find("Arrow");

		mode="start";

		styleObjectiveFontSizeMulti=1;

		targetTime=80;
		targetBullets=100;

		outOfBoundsTimerLimit=10;
		outOfBoundsTimer=outOfBoundsTimerLimit;

		missionStringDisplay="          ";

		voice.clip= Resources.Load("3DGame/"+language+"/Audio/voice"+mode) as AudioClip;
		voice.Play();



		timer=240;


		flipSound.clip= Resources.Load("3DGame/"+language+"/Audio/voiceFlip") as AudioClip;
		// Any language code other than EN takes the French branch.
		if(language=="EN")
		{
		startMessage="\n\n\n Tilt to Steer \n\n Swipe to Roll  \n\n Tap to Shoot \n\n\n\n\n\n\nStart";

		scoreString="Score: ";
		missionStringDisplay="MISSION:";
		getBackString="Point your aeroplane towards the barn";
		timerString="Timer: ";
		goodWorkString="Well Done: ";
		totalScoreString="Your Final Score Was: ";


		timeRemaining="Time Remaining: ";
		gunneryTargetsHit="Gunnery targets hit:";
		navigationTargetsReached="Navigation Targets Reached: ";
		bulletsUsedMessage="Bullets Used:  ";

		pullUpMessage="Tilt to Steer";
		upsideDown="Swipe to Roll";

		navigationTargetsMessageOffset=0.00f;
		navigationTargetsMessageOffsetResults=0.0f;
		targetsHitMessageOffset=0.00f;

		resultMessages[1]="Impressive!";
		resultMessages[2]="Well done.";
		resultMessages[3]="Keep practicing — you can do it!";
		}
		else
		{
		startMessage="\n\n\n Inclinez pour piloter \n\n Glissez pour faire un tonneau  \n\n Touchez pour mitrailler  \n\n\n\n\n\n\nDémarrez";

		scoreString="Score: ";
		getBackString="Pointe l’avion vers la grange";
		timerString="Temps: ";
		goodWorkString="Bien Fait: ";
		totalScoreString="Votre score Final a été: ";


		timeRemaining="Temps restant : ";
		gunneryTargetsHit="Cibles touchées :";
		navigationTargetsReached="Cibles atteintes : ";
		bulletsUsedMessage="Balles tirées : ";

		pullUpMessage="Inclinez pour piloter";
		upsideDown="Glissez pour faire un tonneau";

		navigationTargetsMessageOffset=0.155f;
		navigationTargetsMessageOffsetResults=0.08f;
		targetsHitMessageOffset=0.04f;

		resultMessages[1]="Impressionnant!";
		resultMessages[2]="Très bien.";
		resultMessages[3]="Avec la pratique, tu y arriveras!";
		}


		displayResults=true;
		pause=true;
		sendMessage=true;
		Time.timeScale=0.0f;

	}

	/// <summary>
	/// Runs every frame even while paused, because pausing lowers Time.timeScale rather than
	/// disabling anything; the countdown only runs when not paused.
	/// </summary>
	public void  Update () 
	{


		//button control

		if(buttonTimer==true)
		{
			// Counts frames, not seconds, since it adds 1 per Update rather than deltaTime.
			buttonTimerCounter=buttonTimerCounter+1.0f;
		}
		
		// Keys A and S set score straight to the stage thresholds, which the checks below then act
		// on; D places the player 200 units behind the object named Ring, turned to match it.
		if(Input.GetKeyDown(KeyCode.A))
		{
			score=300;
		}
		if(Input.GetKeyDown(KeyCode.S))
		{
			score=600;
		}
		if(Input.GetKeyDown(KeyCode.D))
		{
			player.transform.position=GameObject.Find("Ring").transform.position+(-GameObject.Find("Ring").transform.forward*200.0f);
			player.GetComponent<PlaneControls>().rotation=GameObject.Find("Ring").transform.eulerAngles;
		}


		// One broadcast per change: the flag is cleared right after, so whatever changes pause
		// must set it again. DontRequireReceiver lets objects without an isPaused method ignore
		// the message.
		if(sendMessage==true)
		{
			GameObject[] games;
			
			games=(GameObject[])FindObjectsOfType(typeof(GameObject));
			
			
			for (int i=0; i<games.Length; i++)
				games[i].SendMessage("isPaused",pause,SendMessageOptions.DontRequireReceiver);

			sendMessage=false;
		}

		Color tempColor;
		
		if(pause==true)
		{
			// While paused, timeScale and the overlay alpha are eased toward 0 and 0.25 over
			// several frames.
			Time.timeScale=CustomFunctions.LerpEase(Time.timeScale,0,0.05f);
			float fadeIn=CustomFunctions.LerpEase(this.GetComponent<GUITexture>().color.a, 0.25f, 0.01f);
			tempColor = this.GetComponent<GUITexture>().color;
			tempColor.a = fadeIn;
			this.GetComponent<GUITexture>().color = tempColor;
		}
		else
		{

			Time.timeScale=CustomFunctions.LerpEase(Time.timeScale,1,0.05f );
			// deltaTime is scaled by timeScale, so the countdown runs slower while the game eases
			// back from pause.
			timer=timer-Time.deltaTime;
			float fadeIn=CustomFunctions.LerpEase(this.GetComponent<GUITexture>().color.a, 0, 0.05f);
			tempColor = this.GetComponent<GUITexture>().color;
			tempColor.a = fadeIn;
			this.GetComponent<GUITexture>().color = tempColor;

			// Example: timer 125.4 gives minutes "2" and seconds "05", since 125.4 % 60 is 5.4,
			// floored and padded to two digits.
			minutes=Mathf.Floor(timer/60).ToString();

			seconds=Mathf.Floor(timer % 60).ToString("00");

			
			// Once outOfBoundsTimerLimit seconds pass outside, the timer stays negative, so the
			// reset message is sent every frame until setOutOfBounds(false) arrives.
			if(outOfBounds==true)
			{
				outOfBoundsTimer=outOfBoundsTimer-Time.deltaTime;
				if(outOfBoundsTimer>=0)
				{
					
				}
				else
					player.SendMessage("ResetPlaneToCenter");
			}
			else
				outOfBoundsTimer=outOfBoundsTimerLimit;
		}
		
		
		
		//if 300 points have been collected, move to next second scene
		if(this.score==300 && mode=="pillars")
		{
			// Entering the shooting stage clears all three markers so the same HUD slots can count
			// shooting targets; mode changes here, so this block runs once.
			targetMarkTexture1=targetMarkTextureEmply;
			targetMarkTexture2=targetMarkTextureEmply;
			targetMarkTexture3=targetMarkTextureEmply;

			sendMessage=true;
						mode="shooting";
			if(GameObject.Find("crosshair")!=null)
				GameObject.Find("crosshair").SendMessage("setFade",true);
			DisplayObjective(mode);
			
		}


		
		// && binds tighter than ||, so this fires on 600 points in the shooting stage, or on timer
		// expiry in any mode. The condition stays true afterwards, so the block repeats each frame
		// while results show.
		if(this.score==600 && this.mode=="shooting" || timer<0)
		{

			targetMarkTexture1=targetMarkTextureEmply;
			targetMarkTexture2=targetMarkTextureEmply;
			targetMarkTexture3=targetMarkTextureEmply;

			// Markers are rebuilt from the navigation flags, so the results screen shows
			// navigation targets rather than shooting hits.
			if(firstTarget==true)
				targetMarkTexture1=targetMarkTextureFull;
			
			if(secondTarget==true)
				targetMarkTexture2=targetMarkTextureFull;
			
			if(thridTarget==true)
				targetMarkTexture3=targetMarkTextureFull;

			displayResults=true;
			pause=true;
			sendMessage=true;
			buttonTimer=true;

			// Fewer bullets gives a better rating: 0 to 25 gives 1, 26 to 50 gives 2, more than 50
			// gives 3; for example 40 bullets gives 2.
			if(bulletsUsed<=25)
				goodMessage=1;
			else if(bulletsUsed>=25&&bulletsUsed<=50)
				goodMessage=2;
			else if(bulletsUsed>50)
				goodMessage=3;

		}
		
		if(pullUp==true)
		{
			// Alpha cycles between 0 and 1 with Time.time, so the pull-up prompt blinks.
			pullUpStyle.normal.textColor=new Color(1,1,1,Mathf.PingPong(Time.time,1) );
		}
		

		// DisplayObjective sets this to 2; easing it back toward 1 each frame shrinks the
		// objective text after it appears.
		styleObjectiveFontSizeMulti=CustomFunctions.LerpEase(styleObjectiveFontSizeMulti,1, .05f);



		if(mode=="shooting")
		{

			// Advances with scaled time, so no shot delay passes while paused.
			shootTimer=shootTimer+Time.deltaTime;

		}




		VoiceAudio();

	}//end of update

	/// <summary>
	/// Called at the end of Update. A voice clip plays once per start or results screen: voicePlay
	/// latches after playing and is cleared, with the voice stopped, whenever displayResults is
	/// false.
	/// </summary>
	public void  VoiceAudio () 
	{
		// Volume follows timeScale, for example 1.2 while running and 0.2 when fully paused.
		music.volume=Time.timeScale + 0.2f;



		if(displayResults==false)
		{
			voice.Stop();
			voicePlay=false;
		}
		else  if(voicePlay==false)
		{
			//play voice when display results

			if(mode=="start")
				voice.clip= Resources.Load("3DGame/"+language+"/Audio/voiceStart") as AudioClip;
			else
				voice.clip= Resources.Load("3DGame/"+language+"/Audio/voice"+goodMessage) as AudioClip;

			voice.Play();
			voicePlay=true;

		}
	}

	/// <summary>
	/// Thresholds are matched exactly, so a marker is set only when score lands on that multiple of
	/// 100.
	/// </summary>
	public void  AddScore (int scoreToAdd) 
	{
		// Both the score and the on-screen tally grow here; the tally is drawn only when nonzero.
		this.score=this.score+scoreToAdd;
		this.scoreTempFormation=this.scoreTempFormation+scoreToAdd;

		if(score==100)
		{

			targetMarkTexture1=targetMarkTextureFull;
			firstTarget=true;
		}
		else if(score==200)
		{
			targetMarkTexture2=targetMarkTextureFull;
			secondTarget=true;
		}
		else if(score==300)
		{
			targetMarkTexture3=targetMarkTextureFull;
			thridTarget=true;
		}





		else if(score==400)
		{
			
			targetMarkTexture1=targetMarkTextureFull;
			
		}
		else if(score==500)
		{
			targetMarkTexture2=targetMarkTextureFull;
		}
		else if(score==600)
		{
			targetMarkTexture3=targetMarkTextureFull;
		}


	}
	public void setOutOfBounds(bool OutOfBounds)
	{
		outOfBounds=OutOfBounds;
	}

	public void SetPullUp(bool PullUp)
	{
		pullUp=PullUp;
	}

	/// <summary>
	/// Sets the objective text for the given stage and doubles its font size, which Update then
	/// eases back; any other mode leaves the message unchanged. The parameter hides the mode field.
	/// </summary>
	public void DisplayObjective(string mode)
{
	if( mode=="pillars")
	{
		if(language=="EN")
			objectiveMessage="Fly to the farm";
		else
			objectiveMessage="Volez vers la ferme";
		
		styleObjectiveFontSizeMulti=2;
	}
	
	if( mode=="shooting")
	{
		if(language=="EN")
			objectiveMessage="  Destroy the enemy aircraft!  ";
		else
			objectiveMessage="Tirez sur les cibles dans l'eau";
		
		styleObjectiveFontSizeMulti=2;
	}
}

	/// <summary>
	/// Mode 2 fires bombs at most every 0.5 s; any other value allows a shot every 0.08 s, and mode
	/// 0 turns shooting off in OnGUI.
	/// </summary>
	public void SetShootMode(int shootMode)
	{
		playerWepondMode=shootMode;
		if(playerWepondMode==2)
			shootRate=0.5f;
		else
			shootRate=0.08f;
	}
	

	public void PauseGame()
	{
		pause=true;
		sendMessage=true;
	}

	/// <summary>
	/// Draws one of three screens: the in-game HUD while displayResults is false, the start screen
	/// in mode start, or the results screen once score passes 500 or the timer has run out.
	/// </summary>
	public void OnGUI () 
	{

		if(disableGUI==false)
		{
			// Sizes are fractions of Screen.width so text scales with resolution; at 1920 pixels
			// wide this gives 48.
			style.fontSize=Screen.width/40;
			
			markerTextureStyleResult.fontSize=Screen.width/35;
			
			// Integer division comes first, so at 1920 wide this is 64 times the multiplier, or
			// 128 just after a new objective appears.
			styleObjective.fontSize=(int)(Screen.width/30*styleObjectiveFontSizeMulti);
			styleResults.fontSize=Screen.width/35;
			pullUpStyle.fontSize=Screen.width/20;
			
			style.fixedWidth=Screen.width/35;
			
			markerTextureStyleResult.fixedWidth=Screen.width/40;
			
			
			if(displayResults==false)
			{
				
				
				if(GUI.Button(new Rect(Screen.width*0.83f,Screen.height*0.85f,Screen.width/7,Screen.height/7),pauseDisplayTexture,pauseStyle)==true)
				{
					// Toggles pause and swaps the button image; sendMessage makes Update broadcast
					// the new state.
					pause=!pause;
					sendMessage=true;
					
					if(pause==true)
						pauseDisplayTexture=pauseDownTexture;
					else
						pauseDisplayTexture=pauseTexture;
					
				}
				
				
				
				
				if(pause==true)
				{
					if (GUI.Button (new Rect (Screen.width * 0.6f ,Screen.height*0.5f, Screen.width/7, Screen.height/7), exitTexture,pauseStyle ) == true) 
					{
						// Exit and restart set timeScale back to 1 before loading, since timeScale
						// is global and a paused value would carry into the next scene.
						music.Stop();
						Time.timeScale=1;
						Application.targetFrameRate =60;
						Resources.UnloadUnusedAssets();
						Application.LoadLevelAsync(0);
						
					}
					
					if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height*0.5f, Screen.width/7, Screen.height/7), restartTexture,pauseStyle) == true) 
					{
						music.Stop();
						Time.timeScale=1;
						Application.targetFrameRate =60;
						
						Resources.UnloadUnusedAssets();
						Application.LoadLevelAsync(Application.loadedLevel);
						
					}
					
				}
				
				
				
				
				if(mode=="shooting"&& playerWepondMode!=0)
				{
					// An invisible full-screen RepeatButton returns true on every frame it is
					// held, so the fire rate is limited only by shootTimer against shootRate.
					if (GUI.RepeatButton ( new Rect (0, 0, Screen.width, Screen.height), "", GUIStyle.none) == true && shootTimer>shootRate ) 
					{
					if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor || Input.touchCount == 1) {

							// In the editor any hold fires; on a device only a single stationary
							// touch fires, so swipes do not shoot.
							if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor || Input.touchCount == 1 && TouchPhase.Stationary == Input.GetTouch(0).phase)
						{
						bulletsUsed=bulletsUsed+1;
							if(playerWepondMode==1)
						player.SendMessage("Shoot");
							if(playerWepondMode==2)
						player.SendMessage("ShootBomb");

						shootTimer=0;
					}
		}
					

					}
				}
				
				if (scoreTempFormation!=0) 
					GUI.Label (new Rect (Screen.width*0.45f, 0, Screen.width/8, Screen.height/8), scoreString + scoreTempFormation , style);
				
				if(pullUp==true)
					GUI.Label (new Rect( Screen.width/2-50, Screen.height/2-25, 100, 50), pullUpMessage, pullUpStyle);
				
				// The flip prompt shares the pull-up prompt's spot and shows only when that prompt
				// is hidden; it forces full alpha because the blinking in Update changes the
				// shared style.
				if(isPlaneFlippedBool==true && !pullUp)
				{
					pullUpStyle.normal.textColor=new Color(1,1,1,1);
					GUI.Label (new Rect( Screen.width/2-50, Screen.height/2-25, 100, 50), upsideDown, pullUpStyle);
				}
				
				if(this.mode=="pillars")
				{
					GUI.Label (new Rect (Screen.width*0.1f, 0, Screen.width/8, Screen.height/8), timeRemaining+minutes +":"+seconds, style);
					// The language offsets from Start move this label so it sits before the
					// markers.
					GUI.Label (new Rect (Screen.width*(0.52f+navigationTargetsMessageOffset), 0, Screen.width/8, Screen.height/8), navigationTargetsReached , style);
					GUI.Label (new Rect (Screen.width*0.88f, 0, Screen.width/8, Screen.height/8), targetMarkTexture1, style);
					GUI.Label (new Rect (Screen.width*0.925f, 0, Screen.width/8, Screen.height/8), targetMarkTexture2, style);
					GUI.Label (new Rect (Screen.width*0.97f, 0, Screen.width/8, Screen.height/8), targetMarkTexture3, style);
				}
				
				else
				{
					GUI.Label (new Rect (Screen.width*0.1f, 0, Screen.width/8, Screen.height/8),timeRemaining+minutes +":"+seconds, style);
					GUI.Label (new Rect (Screen.width*(0.63f+targetsHitMessageOffset), 0, Screen.width/8, Screen.height/8), gunneryTargetsHit, style);
					GUI.Label (new Rect (Screen.width*0.88f, 0, Screen.width/8, Screen.height/8), targetMarkTexture1, style);
					GUI.Label (new Rect (Screen.width*0.925f, 0, Screen.width/8, Screen.height/8), targetMarkTexture2, style);
					GUI.Label (new Rect (Screen.width*0.97f, 0, Screen.width/8, Screen.height/8), targetMarkTexture3, style);
				}
			}
			
			else if(mode=="start")
			{
				GUI.Label (new Rect (Screen.width*0.45f,Screen.height*0.5f, Screen.width/8, Screen.height/8), startMessage, styleResults);
				// Any tap on the full-screen button starts play: it unpauses, leaves the start
				// screen and enters the navigation stage.
				if(GUI.Button(new Rect (0, 0,Screen.width,Screen.height),"",styleResults)==true)
				{
					pause=false;
					displayResults=false;
					mode="pillars";
					DisplayObjective(mode);
					sendMessage=true;
				}
			}
			
			
			else if(score>500||timer<0)
			{
				GUI.Label (new Rect (Screen.width*(0.4f+navigationTargetsMessageOffsetResults), Screen.height*0.22f, Screen.width/8, Screen.height/8), navigationTargetsReached , markerTextureStyleResult);
				GUI.Label (new Rect (Screen.width*0.62f, Screen.height*0.22f, Screen.width/8, Screen.height/8), targetMarkTexture1, markerTextureStyleResult);
				GUI.Label (new Rect (Screen.width*0.66f, Screen.height*0.22f, Screen.width/8, Screen.height/8), targetMarkTexture2, markerTextureStyleResult);
				GUI.Label (new Rect (Screen.width*0.7f, Screen.height*0.22f, Screen.width/8, Screen.height/8), targetMarkTexture3, markerTextureStyleResult);
				
				GUI.Label (new Rect (Screen.width*0.57f, Screen.height*0.3f, Screen.width/8, Screen.height/8), bulletsUsedMessage+bulletsUsed.ToString()+"/"+targetBullets.ToString(), markerTextureStyleResult);
				// goodMessage selects the rating text; it is 1 to 3 once the end check in Update
				// has run.
				GUI.Label (new Rect (Screen.width*0.5f, Screen.height*0.45f, Screen.width/8, Screen.height/8), resultMessages[goodMessage].ToString(), markerTextureStyleResult);
				
				if(GUI.Button(new Rect (Screen.width * 0.25f, Screen.height*0.76f, Screen.width/7, Screen.height/7), restartTexture,pauseStyle) == true) 
				{
					music.Stop();
					Time.timeScale=1;
					Application.targetFrameRate =60;
					Resources.UnloadUnusedAssets();
					Application.LoadLevelAsync(Application.loadedLevel);
				}
				
				if(GUI.Button(new Rect (Screen.width * 0.6f, Screen.height*0.76f, Screen.width/7, Screen.height/7), continTexture,pauseStyle) == true) 
				{
					// Stopping all drawing means the button cannot be pressed again while the next
					// scene loads.
					disableGUI=true;
					
					// Records completion under a key built from planeIndex plus one; for example,
					// planeIndex 2 writes completedScenes3 as 1.
					PlayerPrefs.SetInt("completedScenes"+(GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex+1),1);
					voice.Stop();
					music.Stop();
					
					// A fully opaque overlay hides the scene behind the movie and the load.
					Color endColor = this.GetComponent<GUITexture>().color;
					endColor.a = 1.0f;
					this.GetComponent<GUITexture>().color = endColor;
					
					Handheld.PlayFullScreenMovie(language+"/CaptainTalkingEnd.m4v", Color.black, FullScreenMovieControlMode.CancelOnInput);
					Time.timeScale=1;
					Application.targetFrameRate =60;
					
					Resources.UnloadUnusedAssets();
					GameObject.Find("AppManager").SendMessage("SetLastLevelPlayed",GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex);
					Application.LoadLevelAsync("EndScreen");
					
				}
				
				
			}
			
		}
		
	}		
}//end of GUI
