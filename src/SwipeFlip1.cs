/*
 * Sends Flip LEFT or RIGHT to Player for the Z and X keys. It does the same for a one-finger swipe
 * that moves more than 300 pixels horizontally between the first touch position and the last one
 * seen before release.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class SwipeFlip1 : MonoBehaviour
{
	#region Public variables
	public Vector3 wp;
	public Vector3 touchPos;
	public Vector3 startPos;
	public bool startRecord;
	public Vector3 swipeData;
	public String swipeDirection;
	public Vector2 detectionDistance;
	public GameObject plane;
	public bool temp;
	public GUIStyle styleTemp;
	#endregion
	
	#region Other Functions	
	public void Start()
	{
		detectionDistance.x = 300;
		detectionDistance.y = 300;
		plane = GameObject.Find ("Player");
	}
	
	public void Update()
	{
		if (Input.GetKeyDown(KeyCode.Z))
			plane.SendMessage ("Flip", "LEFT");
		if (Input.GetKeyDown(KeyCode.X))
			plane.SendMessage ("Flip", "RIGHT");
		// Only exactly one touch is tracked. The swipe is evaluated on the first frame when that
		// no longer holds.
		if(Input.touchCount == 1) {
		touchPos = Input.GetTouch(0).position;
		if (startRecord == true)
		{
			startPos = touchPos;
			startRecord = false;
		}
		}
		else if (startRecord == false || temp == true)
		{
			swipeData = touchPos - startPos;
			// Vertical movement is ignored. A short swipe clears the direction so an earlier one
			// is not sent again.
			if (swipeData.x < -detectionDistance.x)
				swipeDirection = "LEFT";
			else if (swipeData.x > detectionDistance.x)
				swipeDirection = "RIGHT";
			else
				swipeDirection = String.Empty;
			if (swipeDirection == "LEFT" || swipeDirection == "RIGHT")
				plane.SendMessage ("Flip", swipeDirection);
			startRecord = true;
		}
	}
	#endregion
}
