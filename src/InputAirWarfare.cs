/*
 * Turns a one-finger swipe into a direction string and sends it to the object named "Plane"
 * through setDirection. While one finger is down, each frame records the latest touch position,
 * and the first frame of the touch also stores it as the start. On the first frame with no single
 * touch, the start-to-end difference is tested against detectionDistance, and startRecord is
 * re-armed for the next swipe.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class InputAirWarfare : MonoBehaviour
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
	#endregion
	
	#region Other Functions	
	public void Start()
	{
		detectionDistance.x = 2;
		detectionDistance.y = 2;
		plane = GameObject.Find ("Plane");
	}
	
	public void Update()
	{
		if(Input.touchCount == 1) {
		touchPos = CustomFunctions.GetTouchLoc();
		if (startRecord == true)
		{
			startPos = touchPos;
			startRecord = false;
		}
		}
		else if (startRecord == false || temp == true)
		{
			swipeData = touchPos - startPos;
			// The checks are not exclusive, so a later axis overrides an earlier one. A swipe of
			// (-3, 3) sets LEFT and then UP, and sends UP. A swipe within 2 on both axes keeps the
			// previous direction.
			if (swipeData.x < -detectionDistance.x)
				swipeDirection = "LEFT";
			if (swipeData.x > detectionDistance.x)
				swipeDirection = "RIGHT";
			if (swipeData.y > detectionDistance.y)
				swipeDirection = "UP";
			if (swipeData.y < -detectionDistance.y)
				swipeDirection = "DOWN";
			plane.SendMessage("setDirection", swipeDirection);
			startRecord = true;
		}
	}
	#endregion
}
