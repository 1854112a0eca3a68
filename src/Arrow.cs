using UnityEngine;

// script is responsible for controlling the big blue arrows that point at the nearest target

public class Arrow : MonoBehaviour {
	
	public GameObject target;
	public GameObject player;
	public GameObject childModel;
	public float damping = 6.0f;
	public bool pause;
	public int distance;
	public bool outOfBounds;
	public float alpha;
	
	public void Start(){
		// The arrow model must be the first child.
		childModel = this.gameObject.transform.GetChild(0).gameObject;

	}

	//this Update() checks:
		// - if the Pillars have been hit (standard), then points at the Platform
		// - if we're in the AI Challenge Level, then it is targetted towards the AI Plane (PlayerAI)
		// - if we're out of bounds, then the arrow that's pointing to the center is set to be visible until we return to our bounds.
	public void Update () {
		// While paused, the arrow keeps its last rotation, colour and scale, but the target lookup
		// below still runs.
		if(pause == false){

    		if(outOfBounds == false){

				PointToPillar();

			}else{

				PointToCenter();

			}
		}

		//checks for the AI Challenge Level to see if the PlayerAI has been found and key it to the Arrows
		if(target == null){
			// Falls back from the named object to the tagged one. If neither exists, the arrow
			// model is hidden until a target is found or set.
			target = GameObject.Find("PlayerAI");
			if (target == null)
				target = GameObject.FindGameObjectWithTag("planeBuildingEnemy");
		}
		childModel.GetComponent<Renderer>().enabled = target != null;
	}
	

	//outside scripts are able to change the target the arrows are looking at
	public void SetNewTarget(GameObject newTarget){

		target = newTarget;

	}

	
	public void PointToPillar(){
		
		if(target != null){

			//This is where the Arrows point to yay
			Vector3 pillarPos = new Vector3(target.transform.position.x, target.transform.position.y, target.transform.position.z);

			//quaternian calulations which creates the rotation of the vector to towards the target object
       		Quaternion rotation = Quaternion.LookRotation(pillarPos - transform.position);
        	// Eases toward the target direction: with damping 6 at 60 fps, each frame covers a
        	// tenth of the remaining turn.
        	transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
			//fades to 0 while if the arrows are pointing in front of us to reduce annoying floating blue thingies obscuring our faulty sighting

				if((transform.forward - player.transform.forward).magnitude < .7f){
					// A small difference means the arrow points roughly where the player faces, so
					// it fades out.
					alpha = CustomFunctions.LerpEase(alpha, 0, .05f);
				}
				else{
					alpha = CustomFunctions.LerpEase(alpha, 1, .05f); 
				}
			//distance used to test Arrow values
				distance = (int)Vector3.Distance(pillarPos, transform.position);
			//feeds in above values to shader that reflect values
				childModel.GetComponent<Renderer>().material.color = new Color(0f, 1f, 0f, alpha);
				// Undoes the pulsing scale left by PointToCenter.
				childModel.transform.localScale = new Vector3(1,1,1);
			
			
		}
	}
	
	/// <summary>
	/// Aims at the vertical axis through x=0, z=0 at the arrow's own height. Scale pulses between 1
	/// and 2 with a two-second period.
	/// </summary>
	public void PointToCenter(){
		
		//find the center f the stage to point the arrows towards and becoming visible because you're out of bounds
		Vector3 Center = new Vector3(0, transform.position.y, 0);
		
		//quaternian calulations
		Quaternion rotation = Quaternion.LookRotation(Center - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
		
		//alpha increases from 0 to 1 to expell the new red arrows iand sets color
		alpha = CustomFunctions.LerpEase(alpha, 1, .05f);
		childModel.GetComponent<Renderer>().material.color = new Color(1f, 0f, 0f, alpha);
		
		//ping pong effect
		var pingPong = Mathf.PingPong (Time.time, 1.0f)+1;
		//cool arrow transforms
		childModel.transform.localScale = CustomFunctions.LerpEaseVector(childModel.transform.localScale, new Vector3(pingPong,pingPong,pingPong), .05f);
		
	}
	
	public void setOutOfBounds(bool OutOfBounds){
		outOfBounds = OutOfBounds;
	}
	
	
	public void isPaused(bool paused){
		
		pause = paused;
	}
}
