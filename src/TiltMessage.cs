/*
 * Tilt instruction panel with an animated child; both start transparent and fade toward alpha each
 * frame. setModeFadeIn loads Technology/<language>/tilt<mode> as the panel sprite and sets alpha
 * to 1. It plays the elevator animation for elevator and the aileron one for any other mode.
 * FadeOut only zeroes alpha, so the fade happens over later frames.
 */
using UnityEngine;
using System;
using UnityScript;
using UnityScript.Lang;

[System.Serializable]
public class TiltMessage : MonoBehaviour
{
	public string mode;
	public bool tiltActive;
	
	public string language;
	public GameObject PlaneObject;
	
	public bool spriteHasBeenSet;
	
	public float alpha;
	
	public virtual void  Start (){

		language = ((AppManager)GameObject.Find("AppManager").GetComponent(typeof(AppManager))).language;
	
		var color= GetComponent<Renderer>().material.color;
		color.a=0;
		GetComponent<Renderer>().material.color = color;
		
		// The first child is the animated part, and Start, Update and setModeFadeIn all reach it
		// through GetChild(0).
		var childColor= gameObject.transform.GetChild(0).gameObject.GetComponent<Renderer>().material.color;
		childColor.a=0;
		gameObject.transform.GetChild(0).gameObject.GetComponent<Renderer>().material.color = childColor;
		
		PlaneObject = GameObject.Find("Plane");
	}

	public virtual void  Update (){
		
		CustomFunctions.Fade(gameObject,alpha,0.05f);
		CustomFunctions.Fade(gameObject.transform.GetChild(0).gameObject,alpha,0.05f);
		
	}

	public virtual void  setModeFadeIn ( string Mode ){
		mode = Mode;
		(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Resources.Load("Technology/"+language+"/tilt"+mode,typeof(Sprite)) as Sprite;
		alpha = 1;

		if(mode=="elevator")gameObject.transform.GetChild(0).gameObject.GetComponent<Animation>().Play("testTiltelEvator");
		else gameObject.transform.GetChild(0).gameObject.GetComponent<Animation>().Play("testTiltAileron");

	}

	public virtual void  FadeOut (){
		alpha = 0;
	}
}
