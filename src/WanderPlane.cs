/*
 * Flies one plane sprite between random target points at the screen edges, flipping two sprite
 * frames to animate it. A chosen plane takes its number and sprites from the name SpawnSpecial
 * gives it, while a decoy picks one of three random types. Tapping a chosen plane sends PlaneFound
 * to WanderPlaneManager, and tapping a decoy sends WrongMessage. Once the manager's planeFound is
 * set, every plane disables its collider, fades out and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class WanderPlane : MonoBehaviour
{
	
	public Vector3 targetRandomFound;
	
	public Vector3 targetRandomLerp;
	
	public float turnSensitivity;
	
	public float rot_zTemp;
	
	public Vector3 randomRange;

	
	public bool chosenPlane;
	
	public int deathTimer;
	
	public float orgScale;
	
	public int lastChoice;
	
	public int planeNum;
	
	public GameObject planeManager;
	
	public float speedOfPlane;
	
	public float scaleOffset;
	
	public Vector3 tempColor;

	public Sprite frame1;
	public Sprite frame2;
	public int speedOfProp;
	
	public int choice;
	
	
	public void Start ()
	{
		// The int overload excludes its max, so this gives 1 to 3; FindRandomLoc then starts the
		// plane on bottom/top (1, 2) or goes to the right band (3).
		lastChoice = Random.Range(1, 4);
	
		scaleOffset = Random.Range(-0.2f, 0.2f);
		
		transform.localScale = transform.localScale + new Vector3(scaleOffset, scaleOffset, scaleOffset);
		
		// Ties brightness to size: an offset of -0.2 gives a gray of 0.6, and 0.2 gives full
		// white. Alpha is 1, which Update needs before it will move the plane.
		GetComponent<Renderer>().material.color = new Color(scaleOffset+0.8f, scaleOffset+0.8f, scaleOffset + 0.8f, 1);
		
		planeManager = GameObject.Find("WanderPlaneManager");
		
		turnSensitivity = 1;
		
		speedOfPlane = 1.5f;
		// The first target becomes the spawn point. The second call below picks the opposite band,
		// so the plane flies across the screen.
		FindRandomLoc();
		
		transform.position = targetRandomFound;
		
		int rand = Random.Range(0, 360);
		Vector3 angles = transform.eulerAngles;
		
		angles.z = rand;
		transform.eulerAngles = angles;
		
		FindRandomLoc();
		
		orgScale = transform.localScale.x;
		
		Vector3 V1 = transform.position;
		// Bigger planes get a lower z. The range is -0.2 to 0.2, and chosen planes below use -1.
		V1.z = -scaleOffset;
		transform.position = V1;
		
		if(chosenPlane == false){
		
			int planeType = Random.Range(1, 4);
			
			frame1 = Resources.Load("Obervation/Plane"+(planeType)+"_1", typeof(Sprite)) as Sprite;
			frame2 = Resources.Load("Obervation/Plane"+(planeType)+"_2", typeof(Sprite)) as Sprite;
				
				
			((GetComponent(typeof(SpriteRenderer))) as SpriteRenderer).sprite = frame1;
			
			if(planeType == 1)speedOfPlane = 2;
			if(planeType == 2)speedOfPlane = 1.4f;
			if(planeType == 3)speedOfPlane = 1.6f;
					
		}
		else{
	
			// Start runs after SpawnSpecial has renamed the clone and set chosenPlane, so the name
			// here is "PlaneChosen1" to "PlaneChosen3".
			frame1 = Resources.Load("Obervation/"+gameObject.name+"_1", typeof(Sprite)) as Sprite;
			frame2 = Resources.Load("Obervation/"+gameObject.name+"_2", typeof(Sprite)) as Sprite;
			
			((GetComponent(typeof(SpriteRenderer))) as SpriteRenderer).sprite = frame1;
			
			GetComponent<AudioSource>().clip = Resources.Load("Obervation/correct") as AudioClip;
			// "PlaneChosen" has 11 characters, so index 11 is the digit that SpawnSpecial
			// appended.
			planeNum = int.Parse(gameObject.name.Substring(11,1));
			
			Vector3 V = transform.position;
			V.z = -1;
			transform.position = V;
			
			
			if(planeNum == 1)speedOfPlane = 2.5f;
			if(planeNum == 2)speedOfPlane = 1.25f;
			if(planeNum == 3){
				
				speedOfPlane = 1;
				// The copy is appended after the existing children. Child 0 then moves +1 and
				// child 1 moves -1 on local x, which spreads the two apart when there was one
				// child to begin with.
				GameObject spawnedBack = Instantiate(gameObject.transform.GetChild(0).gameObject, gameObject.transform.GetChild(0).position, transform.rotation);
				spawnedBack.transform.parent = gameObject.transform;		
			
				
				Vector3 V2 = gameObject.transform.GetChild(0).localPosition;
				V2.x = gameObject.transform.GetChild(0).localPosition.x + 1;
				gameObject.transform.GetChild(0).localPosition = V2;
				
				Vector3 V3 = gameObject.transform.GetChild(1).localPosition;
				V3.x = gameObject.transform.GetChild(1).localPosition.x - 1;
				gameObject.transform.GetChild(1).localPosition = V3;
		
			}
		}
		
		// Sets how often the frames flip: for example, speed 2 flips every 3 frames, and speed
		// 1.25 flips every 2 frames.
		if(speedOfPlane > 1.5f)speedOfProp = 3;
		else speedOfProp = 2;
				
	}
	
	public void Update ()
	{
		
		if(Time.frameCount % speedOfProp == 0){
			if (((GetComponent(typeof(SpriteRenderer))) as SpriteRenderer).sprite == frame1) ((GetComponent(typeof(SpriteRenderer))) as SpriteRenderer).sprite = frame2;
			else ((GetComponent(typeof(SpriteRenderer))) as SpriteRenderer).sprite = frame1 ;	
			
		}
		
		// Keeps wandering only while no plane is found and the plane is fully opaque. Any other
		// case starts the fade-out, which destroys the plane once alpha falls below 0.05.
		if((planeManager.GetComponent(typeof(WanderPlaneManager)) as WanderPlaneManager).planeFound == false && gameObject.GetComponent<Renderer>().material.color.a == 1){
			RandMovement();
		}
		else {
			GetComponent<Collider2D>().enabled = false;
			chosenPlane = false;
			
			CustomFunctions.Fade(gameObject, 0, 0.05f);
				
			if(gameObject.GetComponent<Renderer>().material.color.a <0.05f)Object.Destroy(gameObject);
		}
		if(CustomFunctions.IsPressedUp(gameObject) == true){
			if(chosenPlane == true) GameObject.Find("WanderPlaneManager").SendMessage("PlaneFound", planeNum);
			else GameObject.Find("WanderPlaneManager").SendMessage("WrongMessage");
			
			GetComponent<AudioSource>().Play();
		}

	}
	
	
	public void RandMovement ()
	{
	
		// Easing a lagging copy of the target turns the heading gradually when FindRandomLoc jumps
		// to a new point.
		targetRandomLerp = CustomFunctions.LerpEaseVector(targetRandomLerp, targetRandomFound, 0.05f);
		
		Vector3 direction;
		direction = targetRandomLerp - transform.position;
		direction.Normalize();
			
			float angle;
			// Subtracting 90 aligns the sprite's local up, the direction Translate moves along, with
			// the target.
			angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
			
			
			Quaternion rotation = Quaternion.Euler(0, 0, angle -90);
			
				// The plane rotates toward the heading at a rate scaled by turnSensitivity and
				// then always moves along its local up, so it flies in arcs, not straight to the
				// target.
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * turnSensitivity);
				transform.Translate(Vector3.up * Time.deltaTime * speedOfPlane);
				
				// Within 2 units of the target, it picks the next one on the opposite side.
				if(Vector3.Distance(targetRandomFound, transform.position) < 2)FindRandomLoc();
								
	}
	
	public void FindRandomLoc ()
	{
	
			// Choice alternates 1 and 2 (bottom and top) or 3 and 4 (left and right), so a plane
			// keeps crossing along one axis.
			if(1 == lastChoice) choice = 2;
			if(2 == lastChoice) choice = 1;
			if(3 == lastChoice) choice = 4;
			if(4 == lastChoice) choice = 3;
			float aspRat;
			
			aspRat = (GameObject.Find("Main Camera").GetComponent<Camera>().aspect);
			// At 16:9 or narrower, aspRat becomes a widening margin; for example, 4:3 gives
			// (1.333-1.777)*-7 ≈ 3.1. A wider screen keeps the raw aspect, for example 2.0.
			if(!(aspRat > 1.777778f)){
				
				aspRat = aspRat - 1.777f;
				aspRat = aspRat * -7;
			}
			
			switch (choice){
				case 1:
				
					targetRandomFound = new Vector3(Random.Range(-9, 9+aspRat), Random.Range(-8.5f, -9-aspRat), 0);
					
					break;
					
				case 2:
					
					targetRandomFound = new Vector3(Random.Range(-9, 9+aspRat), Random.Range(8.5f, 9+aspRat ), 0);
				
					break;
				case 3: 
					
					// Both int bounds make x exactly -13, because max is excluded.
					targetRandomFound = new Vector3(Random.Range(-13, -12), Random.Range(-10, 8 ), 0);
				
					break;
				
				case 4: 
					
					targetRandomFound = new Vector3(Random.Range(13, 12), Random.Range(-10, 8 ), 0);
				
					break;
					
		}
		
		lastChoice = choice;
	}

}
