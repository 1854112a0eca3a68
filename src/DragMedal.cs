/*
 * Draggable medal: while held it follows the touch, and on release it glides back to its start; on
 * hitting an object tagged special it locks onto that object, shrinks, fades and reports its
 * number to smallPin and MedalManager.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

[System.Serializable]
public class DragMedal : MonoBehaviour {
	public bool offset;
	public Vector3 offsetPos;
	public Vector3 offsetPosObj;
	public bool inTriggerBox;
	public float alpha;
	public Vector3 targetScale;
	public Vector3 targetPos;
	public float translateSpeed;
	public Vector3 orgPos;
	// Use this for initialization
	void Start () {
		alpha=1;
		targetPos=transform.position;
		targetScale=transform.localScale;
		translateSpeed=1;
		orgPos=transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		transform.eulerAngles=new Vector3(0,0,0);
		transform.localScale=CustomFunctions.LerpEaseVector(transform.localScale,targetScale,.02f);
		CustomFunctions.Fade(gameObject,alpha,.05f);
		transform.position=CustomFunctions.LerpEaseVector(transform.position,targetPos,translateSpeed);
		if(CustomFunctions.IsPressed(gameObject)==true&&!inTriggerBox){
			translateSpeed=1;
			if(!offset){
				offsetPos=CustomFunctions.GetTouchLoc();
				offsetPosObj=transform.position;
				offset=true;
			}
			// Moves by the touch's travel since the grab: touch at (2,1) with the medal at (3,3),
			// then touch at (4,1), gives target (5,3).
			targetPos= CustomFunctions.GetTouchLoc()-(Vector2)offsetPos+(Vector2)offsetPosObj;
		}else if(!inTriggerBox){
			// On release the slower speed of 0.1 eases it back to orgPos, and clearing offset
			// makes the next grab record a new anchor.
			translateSpeed=.1f;
			targetPos=orgPos;
			offset=false;
		}
	}//End of Update
	
	//Collider for the medal and Zones
	public virtual void OnCollisionEnter2D(Collision2D coll){
		if(coll.gameObject.tag=="special"){
			GetComponent<AudioSource>().Play();
			inTriggerBox=true;
			GetComponent<Collider2D>().enabled=false;
			alpha=0;
			targetScale = new Vector3(0,0,0);
			targetPos=coll.gameObject.transform.position;
			translateSpeed=.1f;
			// The medal number is the single character at index 3 of this object's name; a name
			// like Med2 gives 2.
			GameObject.Find("smallPin").SendMessage("SetSprite",int.Parse(gameObject.name.Substring(3,1)));
			GameObject.Find("MedalManager").SendMessage("MedalFound",int.Parse(gameObject.name.Substring(3,1)));
			 
			 Color objectColor = GameObject.Find("MedalManager").GetComponent<Renderer>().material.color ;
			 objectColor.a = 0 ;
			 GameObject.Find("MedalManager").GetComponent<Renderer>().material.color = objectColor ;
		}
		
		
	}//ene
}//End of Script
