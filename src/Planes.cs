using UnityEngine;

//a plane of the aircraft types screen that the user drags into the box

public class Planes : MonoBehaviour {

	public bool planeTouched;
	public bool offset;
	public Vector3 offsetPos;
	public Vector3 offsetPosObj;
	public Vector3 targetPos;
	public float translateSpeed;
	public Vector3 orgPos;
	public GameObject planeManager;
	public GameObject box;
	// Use this for initialization
	void Start () {
		planeManager=GameObject.Find("PlaneManager");
		box=GameObject.Find("Box");
		targetPos=transform.position;
		translateSpeed=1;
		orgPos=transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		transform.position=CustomFunctions.LerpEaseVector(transform.position,targetPos,translateSpeed);
		// A plane in the box stays there until PlaneManager's Close clears planeTouched.
		if(planeTouched==true) return;
		// Once the scene has started, a held plane follows the touch with its grab offset, as a
		// medal does.
		if(planeManager.GetComponent<PlaneManager>().experenceStart==true&&CustomFunctions.IsPressed(gameObject)==true){
			translateSpeed=1;
			if(!offset){
				offsetPos=CustomFunctions.GetTouchLoc();
				offsetPosObj=transform.position;
				offset=true;
			}
			targetPos= CustomFunctions.GetTouchLoc()-(Vector2)offsetPos+(Vector2)offsetPosObj;
		}else{
			// Dropped on the box while it is empty, the plane stays there and tells PlaneManager;
			// anywhere else it eases back home.
			if(offset&&box.GetComponent<Collider2D>().OverlapPoint(transform.position)&&!planeManager.GetComponent<PlaneManager>().planeInTriggerBox){
				planeTouched=true;
				planeManager.GetComponent<PlaneManager>().planeInTriggerBox=true;
				planeManager.GetComponent<PlaneManager>().planeNameInBox=gameObject.name;
			}else{
				translateSpeed=.1f;
				targetPos=orgPos;
			}
			offset=false;
		}
	}//End of Update
}//End of Script
