/*
 * Slides a title to x 0 while its object name equals "title" plus the last mode received through
 * setMode, and out to x -15 otherwise, easing a little each frame.
 */
using UnityEngine;
using System;
using UnityScript;
using UnityScript.Lang;

[System.Serializable]
public class TitleSub : MonoBehaviour
{

	public string mode;
	
	public virtual void  Update (){
		if(gameObject.name=="title"+mode){
			var x = CustomFunctions.LerpEase(transform.position.x,0,0.05f);
			var temp2 = transform.position;
			temp2.x = x;
			transform.position = temp2;
		}else{
			var x2 = CustomFunctions.LerpEase(transform.position.x,-15,0.05f);
			var temp3 = transform.position;
			temp3.x = x2;
			transform.position = temp3;
		}
	}
	
	public virtual void  setMode ( string Mode ){
		mode = Mode;
	}
}
