/*
 * Shows the renderer and light for one frame per Flash call. Update switches them on and clears
 * flashOn, and the next Update sees the flag off and hides them again.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class MuzzleFlashOld : MonoBehaviour
{
	#region Public variables
	public bool flashOn;
	#endregion
	
	#region Other Functions	
	public void Start()
	{
		
	}
	
	public void Update()
	{
		if (flashOn == false)
		{
			GetComponent<Renderer>().enabled = false;
			GetComponent<Light>().enabled = false;
		}
		if (GetComponent<Renderer>().enabled == false && flashOn == true)
		{
			GetComponent<Renderer>().enabled = true;
			GetComponent<Light>().enabled = true;
			flashOn = false;
		}
	}
	
	public void Flash()
	{
		flashOn = true;
	}
	#endregion
}
