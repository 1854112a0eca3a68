using UnityEngine;

//shared helpers that nearly every script uses: easing, fading and touch checks

public static class CustomFunctions {

	// Moves a share t of the gap each call: 2 -> 1.9 -> 1.805 at 0.05.
	public static float LerpEase(float from, float to, float t){
		return from + (to - from) * t;
	}

	public static Vector3 LerpEaseVector(Vector3 from, Vector3 to, float t){
		return from + (to - from) * t;
	}

	//eases the alpha of the object's material toward alpha
	public static void Fade(GameObject fadeObject, float alpha, float t){
		Color objectColor = fadeObject.GetComponent<Renderer>().material.color;
		objectColor.a = LerpEase(objectColor.a, alpha, t);
		fadeObject.GetComponent<Renderer>().material.color = objectColor;
	}

	//a touch is on the object's collider now
	public static bool IsPressed(GameObject pressedObject){
		for(int i = 0; i < Input.touchCount; i++){
			if(Input.GetTouch(i).phase != TouchPhase.Ended && IsOn(pressedObject, Input.GetTouch(i))) return true;
		}
		return false;
	}

	//a touch ended on the object's collider this frame
	public static bool IsPressedUp(GameObject pressedObject){
		for(int i = 0; i < Input.touchCount; i++){
			if(Input.GetTouch(i).phase == TouchPhase.Ended && IsOn(pressedObject, Input.GetTouch(i))) return true;
		}
		return false;
	}

	static bool IsOn(GameObject pressedObject, Touch touch){
		Collider2D objectCollider = pressedObject.GetComponent<Collider2D>();
		return objectCollider != null && objectCollider.enabled && objectCollider.OverlapPoint(Camera.main.ScreenToWorldPoint(touch.position));
	}

	//the first touch's point in the world
	public static Vector2 GetTouchLoc(){
		return Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
	}

	//turns the object blue while it is pressed and back to white after
	public static void BlueHighlight(GameObject pressedObject){
		Color objectColor = pressedObject.GetComponent<Renderer>().material.color;
		if(IsPressed(pressedObject)) objectColor = new Color(0.5f, 0.5f, 1, objectColor.a);
		else objectColor = new Color(1, 1, 1, objectColor.a);
		pressedObject.GetComponent<Renderer>().material.color = objectColor;
	}
}
