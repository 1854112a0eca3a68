using UnityEngine;
using UnityEngine.SocialPlatforms;
//GUI ASpsect Ratio in share with GUIManager Class


[System.Serializable]
public class  GUIAircraftTypes: MonoBehaviour {
	public float originalWidth=1920f;
	public float originalHeight=1080f;
	Vector3 scale ;
	public float tempX;
	public float tempY;
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	//ON GUI
	public virtual void OnGUI(){
		// Scales the GUI from a 1920x1080 layout. For example, a 1280x720 screen gives 0.667 on
		// both axes.
		scale.x=Screen.width/originalWidth;
		scale.y=Screen.height/originalHeight;
		scale.z=1;
		var tempMat=GUI.matrix;
		GUI.matrix=Matrix4x4.TRS(Vector3.zero,Quaternion.identity,scale);
		 // Escape is handled here and goes back to the menu scene.
		 if( Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("MultiMedia");
		// Restores the previous GUI matrix so other OnGUI code isn't affected by this scale.
		GUI.matrix=tempMat;
	}//End of OnGUI
	
	
	
}//End of Script
