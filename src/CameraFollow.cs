using UnityEngine;

public class CameraFollow : MonoBehaviour {

	//gameobjects and weapon handling that controls following of the main camera in the game
	public GameObject targetPos;
	public GameObject targetPosBomb;
	public GameObject currentTargetPos;
	public float bombTimer;
	public bool pause;
	public bool useDefaultVariables;
	public float speed;
	public float speedOrg;
	public float speedOfPauseSlowDownEffect = .05f;
	public Vector3 noise;
	public Vector3 noiseTarget;
	public float timerFloatyCamera;
	public bool isShooting;
	private Vector3 velocity = Vector3.zero;
	public bool stopFollowing;
	public Vector3 startPos;
	public bool startMoving;
	
	// Use this for initialization
	void Start () {
		
		startPos = transform.position;
		
		//used to define values on certain scripted cameras
		if(useDefaultVariables == false){
			// Scripted cameras use speed 4 and bind to the Player at start.
			speedOrg = 4;
			RestartAfterPlayerSpawn();

		}
		
		// Every camera starts paused, so isPaused(false) must be called before it moves.
		pause = true;
		
	}
	
	//determines the placement of the camera with the renaming and respawning of the Player prefab
	public void RestartAfterPlayerSpawn(){
		// Needs an object named Player with Poly/CameraLocP and Poly/CameraLocPBomb children,
		// otherwise Find returns null and this throws.
		var p = GameObject.Find("Player");
		targetPos = p.transform.Find("Poly/CameraLocP").gameObject;
		targetPosBomb = p.transform.Find("Poly/CameraLocPBomb").gameObject;
		currentTargetPos = targetPos;
		stopFollowing = false;
	}
	
	// Update is called once per frame
	void Update () {

		// A destroyed Player makes targetPos compare as null. Rebinding waits until a new Player
		// exists.
		if(targetPos == null){

			if(GameObject.Find("Player") != null)
				RestartAfterPlayerSpawn();
			
		}

		//decides what happens in a scripted camera level
		if(useDefaultVariables == false){
			//checks if the game is paused - if we're scripted then yes!
			if(pause == false && stopFollowing == false){
				
				//determines the acceleration gain speed 
				speed = speedOrg;

				//this was my attempt at some cool & fun perlin noise
				noise = new Vector3(Mathf.PerlinNoise(Time.time*5, 0),Mathf.PerlinNoise(0, Time.time*5), Mathf.PerlinNoise(Time.time*5, Time.time*5));
				
				// Perlin noise adds 0 to 1 per axis as a wobble. At speed 4 and 60 fps the ease
				// factor is about 0.067.
				if(currentTargetPos != null)
					transform.position = CustomFunctions.LerpEaseVector(transform.position, currentTargetPos.transform.position + noise, speed*Time.deltaTime);
				
			}
		}


		// Default-variable cameras snap exactly onto the target, with no easing or noise.
		if(useDefaultVariables == true && pause == false && stopFollowing == false && currentTargetPos != null)
			transform.position = currentTargetPos.transform.position;
		

	}
	
	//checks if the game is paused - see above for scripted detection
	public void isPaused(bool paused){
		
		pause = paused;
	}
	
	//fed into chekcing if the game should follow the player - see above for details
	public void ShouldFollow(bool Follow){
		
		// Passing false stops the camera following.
		stopFollowing = !Follow;
		
	}
	
	public void SetTarget(GameObject NewTarget){


		print("New Target");
		targetPos = NewTarget;
		currentTargetPos = targetPos;
		speedOrg = 4;
		speedOfPauseSlowDownEffect = 1;
		// Switching to default mode makes Update snap to the new target instead of easing toward
		// it.
		useDefaultVariables = true;
		
	}
	
	public void BombMode(bool bombMode){
		if(bombMode == true)
			currentTargetPos = targetPosBomb;
		else
			currentTargetPos = targetPos;
	}
	
	//interesting little camera display game fun that gives the Sprint Attack attack more weight an power
	public void SnapToBackOfPlane(){
		
		transform.position = currentTargetPos.transform.position;
	}
	
	public void ButtonDown(){
		
		
		isShooting = true;
		
	}
	
	public void ButtonUp(){
		
		isShooting = false;
		
	}
}
