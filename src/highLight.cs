/*
 * Fades this object out each frame and destroys it once its material alpha drops below 0.01.
 */
using UnityEngine;
using System;
using UnityScript;
using UnityScript.Lang;

[System.Serializable]
public class highLight : MonoBehaviour
{
	public virtual void  Start (){
		
	}
	
	public virtual void  Update (){
		CustomFunctions.Fade(gameObject,0,0.05f);
		if(GetComponent<Renderer>().material.color.a < 0.01f) Destroy(gameObject);
	}
}
