/*
 * Intro text that starts invisible, fades in while mode is empty, and fades out once a setMode
 * message gives it any other mode.
 */
using UnityEngine;
using System;
using UnityScript;
using UnityScript.Lang;

[System.Serializable]
public class TextStartFirstTech : MonoBehaviour
{
	public string mode;
	public virtual void  Start (){
		var color= GetComponent<Renderer>().material.color;
		color.a=0;
		GetComponent<Renderer>().material.color 		 = color;
	}

	public virtual void  Update (){
	
		if(mode=="") CustomFunctions.Fade(gameObject,1,0.05f);
		else CustomFunctions.Fade(gameObject,0,0.05f);
		
	}

	public virtual void  setMode ( string Mode ){
		mode = Mode;
	}
}
