/*
 * Eases the blurSize of the Blur component on the object named Main Camera toward 5, but only
 * after TurnOnBlur has found that camera and enabled its Blur; before that call, Update does
 * nothing.
 */
using UnityEngine;

[System.Serializable]
public class ResultScreenFadeIn : MonoBehaviour {
	
	public Component blur;
	public GameObject mainCameraToBlur;

	
	public bool turnOnBlur;
	// Use this for initialization
	public void  Start () {
	}

	public void  Update () {
		
		if(turnOnBlur==true)
		{
			((Blur)mainCameraToBlur.GetComponent(typeof(Blur))).blurSize=Mathf.Lerp(((Blur)mainCameraToBlur.GetComponent(typeof(Blur))).blurSize,5,0.05f);
		}
		
	}

	public void  TurnOnBlur () {
		
		turnOnBlur=true;
		mainCameraToBlur=GameObject.Find ("Main Camera");
		((Blur)mainCameraToBlur.GetComponent(typeof(Blur))).enabled=true;
		
		
	}
}
