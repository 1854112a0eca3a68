using UnityEngine;

//the plane the principles of flight lesson has the user drag

public class PlaneDrag : MonoBehaviour {

	public AudioClip liftVoice;
	public AudioClip planeSound;
	public int introAnimationindex;
	public bool slideOver;
	public bool experenceOver;
	public bool audioDone;
	public Vector3 destination;
	public bool offset;
	public Vector3 offsetPos;
	public Vector3 offsetPosObj;

	void Start () {
		string language = ((AppManager)GameObject.Find("AppManager").GetComponent(typeof(AppManager))).language;
		liftVoice = Resources.Load("PrinciplesOfFlight/"+language+"/Audio/ExplliftIntro") as AudioClip;
		planeSound = Resources.Load("PrinciplesOfFlight/Audio/planeFlyBy") as AudioClip;
	}

	void Update () {
		// Nothing plays or drags until GUIPrinceOfFlight shows the plane for the lift step.
		if(!GetComponent<Renderer>().enabled) return;
		// Sprites SideFlyIn0..SideFlyIn29, one a frame from where ResetScene restarts them.
		if(introAnimationindex<30){
			(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Resources.Load("PrinciplesOfFlight/ACFlyin/SideFlyIn"+introAnimationindex,typeof(Sprite)) as Sprite;
			introAnimationindex++;
		}
		if(experenceOver){
			transform.position=CustomFunctions.LerpEaseVector(transform.position,destination,.05f);
			if(!audioDone){
				GetComponent<AudioSource>().clip = planeSound;
				GetComponent<AudioSource>().Play();
				audioDone=true;
			}
			// The step's explanation slides once the plane has arrived.
			if(!slideOver && Vector3.Distance(transform.position,destination)<.1f) SlideExplanation();
		}else if(CustomFunctions.IsPressed(gameObject)){
			// Follows the touch with its grab offset, as DragMedal does.
			if(!offset){
				offsetPos=CustomFunctions.GetTouchLoc();
				offsetPosObj=transform.position;
				offset=true;
			}
			transform.position=CustomFunctions.GetTouchLoc()-(Vector2)offsetPos+(Vector2)offsetPosObj;
			// Near means past half the way from the origin, where ResetScene put it: from there it
			// flies on by itself. A drag any other way keeps it farther than that.
			if(Vector3.Distance(transform.position,destination)<destination.magnitude/2){
				experenceOver=true;
				offset=false;
			}
		}else{
			// Let go short of it, the plane eases back to the origin.
			transform.position=CustomFunctions.LerpEaseVector(transform.position,Vector3.zero,.1f);
			offset=false;
		}
	}

	//slides ExplanText<step> opposite the plane's flight, along its main axis, until it is past
	//the 0.5 mark GUIPrinceOfFlight checks before a tap moves the lesson on
	void SlideExplanation(){
		GameObject explanation = GameObject.Find("ExplanText"+((GUIPrinceOfFlight)GameObject.Find("PrinciplesOfFlight").GetComponent(typeof(GUIPrinceOfFlight))).mode);
		Vector3 slideWay = (Mathf.Abs(destination.x)>Mathf.Abs(destination.y) ? new Vector3(-destination.x,0,0) : new Vector3(0,-destination.y,0)).normalized;
		explanation.transform.position+=slideWay*.05f;
		if(Vector3.Dot(explanation.transform.position,slideWay)>=.5f) slideOver=true;
	}
}
