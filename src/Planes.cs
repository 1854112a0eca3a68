using UnityEngine;

//a plane of the aircraft types screen that the user drags into the box

public class Planes : MonoBehaviour {

	public bool planeTouched;
	PlaneManager planeManager;
	Collider2D box;
	bool offset;
	Vector3 offsetPos;
	Vector3 offsetPosObj;
	Vector3 targetPos;
	float translateSpeed;
	Vector3 orgPos;
	// Use this for initialization
	void Start () {
		planeManager=GameObject.Find("PlaneManager").GetComponent<PlaneManager>();
		box=GameObject.Find("Box").GetComponent<Collider2D>();
		targetPos=transform.position;
		translateSpeed=1;
		orgPos=transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		var trueValue = true;
		transform.position=CustomFunctions.LerpEaseVector(transform.position,targetPos,translateSpeed);
		// Once the scene has started, a touch that begins on a plane outside the box picks it up,
		// and it follows the finger with its grab offset until the finger lifts.
		if(planeManager.experenceStart==trueValue&&!planeTouched&&CustomFunctions.IsPressed(gameObject)&&Input.GetTouch(0).phase==TouchPhase.Began){
			translateSpeed=1;
			offsetPos=CustomFunctions.GetTouchLoc();
			offsetPosObj=transform.position;
			offset=trueValue;
		}
		if(offset&&Input.touchCount>0&&Input.GetTouch(0).phase!=TouchPhase.Ended){
			targetPos= CustomFunctions.GetTouchLoc()-(Vector2)offsetPos+(Vector2)offsetPosObj;
		}else if(offset){
			offset=false;
			// Dropped on the box while it is empty, the plane stays there and tells PlaneManager.
			if(box.OverlapPoint(transform.position)&&!planeManager.planeInTriggerBox){
				planeTouched=trueValue;
				planeManager.planeInTriggerBox=trueValue;
				planeManager.planeNameInBox=gameObject.name;
			}
		}
		// Anywhere else, or once PlaneManager's Close clears planeTouched, it eases back home.
		if(!offset&&!planeTouched){
			translateSpeed=.1f;
			targetPos=orgPos;
		}
	}//End of Update
}
