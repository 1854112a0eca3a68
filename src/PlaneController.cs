/*
 * Shows a sprite plane that explains its control surfaces through device tilt. Each tap on the
 * plane moves mode from "" to aileron, elevator and rudder, and enters or leaves a tilt phase for
 * the current mode. While tiltActive is set, Update runs that mode's handler. The handler reads
 * the accelerometer against an offset captured on the first tilt frame, turns it into a sprite
 * frame from 0 to maxFrames and sets the plane audio. Otherwise FadeOut returns the scene to the
 * idle plane. Mode changes reach title, tilt-panel and modeText-tagged objects by SendMessage.
 */
using UnityEngine;
using System;
using UnityScript;
using UnityScript.Lang;

[System.Serializable]
public class PlaneController : MonoBehaviour
{
	public string mode;	//Reference for modes ("", "aileron", "elevator", "rudder")
	public float maxTiltAileron = 65;
	public float maxTiltElevator = 65;
	public float maxTiltRudder = 65;
	public float rotationDamp = 5;
	public float currentRotation;
	public float wantedRotation;
	public float rangeOfPlaneRotation;
	public float rotationIndexTemp;
	public int rotationIndex;
	public int elevatorIndex;
	public int rudderIndex;
	public int maxFrames;
	public Vector2 maxBackgroundPos;
	public bool bringInPlane;
	public bool tiltActive;
	
	public float planeScale;
	public float planeScaleOrg;
	public float planePosY;
	public float planeTransformAmount;
	
	public bool setOffset;
	/// <summary>
	/// Captured on the first frame after PlaneReadyTiltMode sets setOffset, so the pose held at
	/// that moment counts as neutral.
	/// </summary>
	public float offset;
	
	public string language;
	
	public float pitch;
	
	//Objects
	public GameObject planeIdle;
	public GameObject background;
	
	//Audio
	public AudioClip introVoice;
	public AudioClip aileronVoice;
	public AudioClip elevatorVoice;
	public AudioClip rudderVoice;
	public bool audioDone;
	public AudioSource audioVoice;
	public AudioSource audioPlane;
	public AudioSource audioEngine;
	public AudioSource audioVoice2;
	
	//Movement variables
	public Vector3 targetPos;
	public Vector3 targetPosFinish;
	
	public float contiuneMessageAlpha;
	public GameObject continueMessage;
	
	public float tempCleanY;
	public float tempPos;
	
	public bool showTiltInstruct;
	
	public virtual void  Start (){
		this.language = ((AppManager)GameObject.Find("AppManager").GetComponent(typeof(AppManager))).language;
		continueMessage = GameObject.Find("continueMessage");
	
		var messageColor= continueMessage.GetComponent<Renderer>().material.color;
		messageColor.a=0;
		continueMessage.GetComponent<Renderer>().material.color = messageColor;
		
		// These replace any inspector values, fixing the roll range at ±55 degrees and the frames
		// at 0 to 30 per surface.
		rangeOfPlaneRotation = 55;
		maxFrames = 30;
		
		maxBackgroundPos = new Vector2(16,25);
		
		planeScaleOrg = transform.localScale.x;
		planeScale = planeScaleOrg;
		
		// Resting position: tilt moves targetPos up to y 1 and finishing restores this, but Update
		// only eases the plane toward it once bringInPlane is set.
		targetPosFinish = new Vector3(0,-1,0);
		targetPos = targetPosFinish;
		
		planePosY = 0;
		planeTransformAmount = 2;
		
		planeIdle = GameObject.Find("PlaneIdle");
		
		background = GameObject.Find("Background");
		
		var color= GetComponent<Renderer>().material.color;
		color.a=0;
		GetComponent<Renderer>().material.color 		 = color;
		
		introVoice = Resources.Load("Technology/"+language+"/Audio/Intro to Control Surfaces") as AudioClip;
		aileronVoice = Resources.Load("Technology/"+language+"/Audio/Expl of Ailerons") as AudioClip;
		elevatorVoice = Resources.Load("Technology/"+language+"/Audio/Expl of Elevators") as AudioClip;
		rudderVoice = Resources.Load("Technology/"+language+"/Audio/Expl of Rudder") as AudioClip;
		
		audioVoice.clip = introVoice;
		if(!audioVoice.isPlaying) audioVoice.Play();
		
		// Matches the background's resting y of -14 in FadeOut, so elevator easing starts from
		// neutral.
		tempPos = -14;
		
		sendMessages();
	}

	/// <summary>
	/// Called on every tilt frame. The sprite that is fading out gets sortingOrder 5, so it stays
	/// on top while the other shows through; FadeOut swaps the orders the same way. Resetting
	/// audioDone lets FadeOut play a voice again once tilt ends.
	/// </summary>
	public virtual void  FadeIn (){
		CustomFunctions.Fade(gameObject,1,0.05f);
		CustomFunctions.Fade(planeIdle,0,0.05f);
		GetComponent<Renderer>().sortingOrder = 4;
		planeIdle.GetComponent<Renderer>().sortingOrder = 5;
		audioDone = false;
	}
	public virtual void  FadeOut (){
		CustomFunctions.Fade(gameObject,0,0.05f);
		CustomFunctions.Fade(planeIdle,1,0.05f);
		
		GetComponent<Renderer>().sortingOrder = 5;
		planeIdle.GetComponent<Renderer>().sortingOrder = 4;
		
		audioPlane.Stop();
		
		audioEngine.volume = CustomFunctions.LerpEase (audioEngine.volume,0,0.05f);
		
		// Euler z lies in 0..360, so values under 180 ease toward 0 and the rest toward 359.5, and
		// the background never turns the long way through 180.
		if(background.transform.localEulerAngles.z<180){
			var z = CustomFunctions.LerpEase(background.transform.localEulerAngles.z,0,0.05f);
			var temp = background.transform.localEulerAngles;
			temp.z = z;
			background.transform.localEulerAngles = temp;
		}else{
			var z2 = CustomFunctions.LerpEase(background.transform.localEulerAngles.z,359.5f,0.05f);
			var temp2 = background.transform.localEulerAngles;
			temp2.z = z2;
			background.transform.localEulerAngles = temp2;
		}
		background.transform.position = CustomFunctions.LerpEaseVector(background.transform.position,new Vector3(0,-14,0),0.05f);
		
		// Plays the clip ScreenPress last set, at most once per tilt phase, and only after the
		// plane has been brought in.
		if(!audioVoice.isPlaying && bringInPlane == true && audioDone == false){ 
			audioVoice.Play();
			audioDone = true;
		}
	}

	/// <summary>
	/// Shows the tilt panel, replaces the explanation voice with the mode's Instruc clip and
	/// requests a new offset. It also raises and enlarges the plane, and sends "" to the mode's
	/// title so that title slides out.
	/// </summary>
	public virtual void  PlaneReadyTiltMode (){
		GameObject.Find("TiltBackground").SendMessage("setModeFadeIn",mode);

		
		audioVoice.Stop();
		
		audioVoice2.clip = Resources.Load("Technology/"+language+"/Audio/Instruc"+mode) as AudioClip;
		print("Technology/"+language+"/Audio/Instruc"+mode);
		audioVoice2.Play();
		
		tiltActive = true;
		
		setOffset = true;
		
		targetPos = new Vector3(0,1,0);
		
		planeScale = planeTransformAmount;
		
		GameObject.Find("title"+mode).SendMessage("setMode","");
		
	}

	/// <summary>
	/// mode changes before the title message is sent, so it is the next mode's title that slides
	/// in.
	/// </summary>
	public virtual void  PlaneFinishTiltMode ( string modeNext ){
		GameObject.Find("TiltBackground").SendMessage("FadeOut");
		
		mode = modeNext;
		
		audioVoice2.Stop();
		
		targetPos = targetPosFinish;
		
		planeScale = planeScaleOrg;
		
		tiltActive = false;
		
		GameObject.Find("title"+mode).SendMessage("setMode",mode);
		
	}
	
	/// <summary>
	/// Outside aileron mode, each frame moves the roll 5% of the way toward 0 or 359, e.g. z 40
	/// becomes 38. In aileron mode AleronMode controls the roll.
	/// </summary>
	public virtual void  rotationResetting (){
	
		if(mode!="aileron"){
			if(transform.localEulerAngles.z<180){
				var z = transform.localEulerAngles.z+(0-transform.localEulerAngles.z)*0.05f;
				var temp = transform.localEulerAngles;
				temp.z = z;
				transform.localEulerAngles = temp;
			}else{
				var z2 = transform.localEulerAngles.z+(359-transform.localEulerAngles.z)*0.05f;
				var temp2 = transform.localEulerAngles;
				temp2.z = z2;
				transform.localEulerAngles = temp2;
			}
		}
	
	}

	public virtual void  AleronMode (){
		if(setOffset == true) {
			offset = Input.acceleration.x;
			setOffset = false;
		}
		
		currentRotation = transform.eulerAngles.z;
		// Negated, so a reading 0.2 past the offset asks for a roll of -13 degrees.
		wantedRotation = (Input.acceleration.x - offset)*maxTiltAileron*-1;
		
		var z = Mathf.LerpAngle(currentRotation,wantedRotation,rotationDamp*Time.deltaTime);
		var temp = transform.localEulerAngles;
		temp.z = z;
		transform.localEulerAngles = temp;
		
		// The clamped roll lies in 0..55 or 305..360, and both branches map it to 0..1: z 0 gives
		// 0.5 (frame 15), z 55 gives 0 and z 305 gives 1 (frame 30).
		if(transform.localEulerAngles.z<180){
			var z2 = Mathf.Clamp(transform.localEulerAngles.z,0,rangeOfPlaneRotation);
			var temp2 = transform.localEulerAngles;
			temp2.z = z2;
			transform.localEulerAngles = temp2;
			rotationIndexTemp = (-transform.localEulerAngles.z+rangeOfPlaneRotation)/(rangeOfPlaneRotation*2);
		}else{
			var z3 =  Mathf.Clamp(transform.localEulerAngles.z,360-rangeOfPlaneRotation,360);
			var temp3 = transform.localEulerAngles;
			temp3.z = z3;
			transform.localEulerAngles = temp3;
			rotationIndexTemp = (360-transform.localEulerAngles.z+rangeOfPlaneRotation)/(rangeOfPlaneRotation*2);
		}
		
		rotationIndex = (int)(rotationIndexTemp*maxFrames);
		
		rotationIndex = Mathf.Clamp(rotationIndex,0,maxFrames);
		
		FadeIn();
		
		(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Resources.Load("Technology/Ailerons/Ailerons"+rotationIndex,typeof(Sprite)) as Sprite;
		
		// The background turns opposite to the roll so the horizon appears to tilt.
		var backgroundRotation = -transform.localEulerAngles.z;
		var backgroundTemp = background.transform.localEulerAngles;
		backgroundTemp.z = backgroundRotation;
		background.transform.localEulerAngles = backgroundTemp;
		
		planeAudio(rotationIndex);
	}

	/// <summary>
	/// maxFrames/2 is the integer 15, so index 15 gives a surface volume of 0 and index 0 or 30
	/// gives 1; the engine eases toward 0.25.
	/// </summary>
	public virtual void  planeAudio ( int index ){
		if(!audioPlane.isPlaying) audioPlane.Play();
		
		float volume = Mathf.Abs(index-maxFrames/2);
		volume /= maxFrames/2;
		
		audioPlane.volume = volume;
		
		if(!audioEngine.isPlaying) audioEngine.Play();
		
		audioEngine.volume = CustomFunctions.LerpEase (audioEngine.volume, 0.25f, 0.05f);
	}

	/// <summary>
	/// 1 + acceleration y, negated when z is zero or positive, gives a signed pitch reading; the
	/// same formula sets the offset.
	/// </summary>
	public virtual void  ElevatorMode (){
		if(setOffset == true) {
		
			float tempOffset = 1+Input.acceleration.y;
			if(Input.acceleration.z >= 0) tempOffset *= -1;
			
			offset = tempOffset;
			setOffset = false;
		}
		tempCleanY = 1+Input.acceleration.y;
		if(Input.acceleration.z >= 0) tempCleanY *= -1;
		
		// A neutral pose maps to y -14, and each unit past the offset moves the target 15 units;
		// tempPos itself is not clamped.
		tempPos =  CustomFunctions.LerpEase(tempPos,(tempCleanY-offset)*15-14,0.05f);
		
		var temp = background.transform.position;
		temp.y = tempPos;
		background.transform.position = temp;
		
		var y2 = Mathf.Clamp(background.transform.position.y,-maxBackgroundPos.y,-4);
		temp = background.transform.position;
		temp.y = y2;
		background.transform.position = temp;
		
		// y -14 gives (14-1.5)/25*30 = 15, y -4 gives 3 and y -25 gives 28, so only frames 3 to 28
		// appear.
		elevatorIndex = (int)((-background.transform.position.y-1.5f)/maxBackgroundPos.y*maxFrames);
		
		elevatorIndex = Mathf.Clamp(elevatorIndex,0,maxFrames);
		
		FadeIn();
		
		(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Resources.Load("Technology/Elevator/Elevator"+elevatorIndex,typeof(Sprite)) as Sprite;
		
		planeAudio(elevatorIndex);
	}

	public virtual void  RudderMode (){
		if(setOffset == true) {
			offset = Input.acceleration.x;
			setOffset = false;
		}
		
		currentRotation = background.transform.position.x;
		// Here the rotation fields hold background x positions; a reading 0.2 past the offset
		// targets x -6.5.
		wantedRotation = (Input.acceleration.x - offset)/2*maxTiltRudder*-1;
		
		var x = Mathf.LerpAngle(currentRotation,wantedRotation,rotationDamp*Time.deltaTime);
		var temp = background.transform.position;
		temp.x = x;
		background.transform.position = temp;
		
		var x2 = Mathf.Clamp(background.transform.position.x,-maxBackgroundPos.x,maxBackgroundPos.x);
		temp = background.transform.position;
		temp.x = x2;
		background.transform.position = temp;
		
		// x 0 gives frame 15, x 8 gives 0 and x -8 gives 30, so past ±8 the clamp holds the index
		// while the background still moves out to ±16.
		rudderIndex = (int)((-background.transform.position.x+8)/maxBackgroundPos.x*maxFrames);
		
		rudderIndex = Mathf.Clamp(rudderIndex,0,maxFrames);
		
		FadeIn();
		
		(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Resources.Load("Technology/Rudder/Rudder"+rudderIndex,typeof(Sprite)) as Sprite;
		
		planeAudio(rudderIndex);
	}

	public virtual void  Update (){
		if(bringInPlane == true) transform.localScale = CustomFunctions.LerpEaseVector(transform.localScale, new Vector3(planeScale,planeScale,planeScale),0.05f);
		
		if(bringInPlane == true) transform.position = CustomFunctions.LerpEaseVector(transform.position, targetPos,0.05f);
		
		
		if(tiltActive == true){
			if(mode=="aileron") AleronMode();
			if(mode=="elevator") ElevatorMode();
			if(mode=="rudder") RudderMode();	
		}else {
			FadeOut();
		}
		
		// Rudder tilt is the last step, so the next bar slides out and the continue message fades
		// away.
		if(mode == "rudder"  && tiltActive == true)
		{
				GameObject.Find("NextBar").SendMessage("SlideOutNext");
				contiuneMessageAlpha = 0;
		}
		
		// Tap handling runs after the handlers, so a mode change from a tap takes effect on the
		// next frame.
		rotationResetting();
		
		ScreenPress();
		
		CustomFunctions.Fade(continueMessage,contiuneMessageAlpha,0.05f);
	}
	
	/// <summary>
	/// Checks run rudder, elevator, aileron, then "", so a mode set in one block is not acted on by
	/// an earlier block in the same tap; for example, the first tap selects aileron without
	/// starting its tilt. A tap during rudder tilt starts no transition. Each tap then puts the
	/// mode's explanation clip on audioVoice for FadeOut to play.
	/// </summary>
	public virtual void  ScreenPress (){
		if(CustomFunctions.IsPressedUp(gameObject)==true){
			if(mode=="rudder" && tiltActive==false) PlaneReadyTiltMode();
			
			if(mode=="elevator"){
				if(tiltActive==true){
					PlaneFinishTiltMode("rudder");
				}else{
					PlaneReadyTiltMode();
				}
			}
			
			if(mode=="aileron") {
				if(tiltActive==true){
					PlaneFinishTiltMode("elevator");
				}else{
					PlaneReadyTiltMode();
				}
			}
			
			if(mode==""){
				bringInPlane = true;
				mode = "aileron";
				contiuneMessageAlpha = 1;
				
				GameObject.Find("title"+mode).SendMessage("setMode",mode);
				
			}
			
			if(mode=="aileron") audioVoice.clip = aileronVoice;
			if(mode=="elevator") audioVoice.clip = elevatorVoice;
			if(mode=="rudder") audioVoice.clip = rudderVoice;
			
			sendMessages();
		}
	}

	public virtual void  sendMessages (){
		GameObject[] modeText;
		
		modeText = GameObject.FindGameObjectsWithTag("modeText");
		
		for(int i = 0; i < modeText.Length; i++){
			modeText[i].SendMessage("setMode",mode);
		}
	}

	/// <summary>
	/// Releases the four voice clips loaded in Start.
	/// </summary>
	public virtual void  OnDisable (){
		Resources.UnloadAsset(introVoice);
		Resources.UnloadAsset(aileronVoice);
		Resources.UnloadAsset(elevatorVoice);
		Resources.UnloadAsset(rudderVoice);
	}
}
