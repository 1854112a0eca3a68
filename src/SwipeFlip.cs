/*
 * Turns test keys and one-finger swipes into messages for the object named Player. Z and X, or
 * horizontal swipes, send Flip LEFT or RIGHT. C, or a downward swipe, sends OutOfAmmo. The
 * 300-pixel threshold is scaled by percentOfNativeResolution, which is set from outside. While
 * that value is 0, any nonzero horizontal movement counts as a flip.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class SwipeFlip : MonoBehaviour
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
	public float percentOfNativeResolution;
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
		if (Input.GetKeyDown(KeyCode.C))
			plane.SendMessage ("OutOfAmmo", true);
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
			// Horizontal swipes take priority over vertical ones. With a scale of 0.5 the
			// threshold is 150 pixels, so a swipe of (-200, -400) sends Flip LEFT and not
			// OutOfAmmo. An upward or short swipe clears the direction and sends nothing.
			if (swipeData.x < -(detectionDistance.x * percentOfNativeResolution))
				swipeDirection = "LEFT";
			else if (swipeData.x > (detectionDistance.x * percentOfNativeResolution))
				swipeDirection = "RIGHT";
			else if (swipeData.y < -(detectionDistance.y * percentOfNativeResolution))
				swipeDirection = "DOWN";
			else
				swipeDirection = String.Empty;
			if (swipeDirection == "LEFT" || swipeDirection == "RIGHT")
				plane.SendMessage ("Flip", swipeDirection);
			if (swipeDirection == "DOWN")
				plane.SendMessage ("OutOfAmmo", true);
			// Re-arms capture so the next touch records a new start position.
			startRecord = true;
		}
	}

	public void setPercentOfNativeResolution(float PercentOfNativeResolution)
	{
		percentOfNativeResolution = PercentOfNativeResolution;
	}
	#endregion
}
