using UnityEngine;
using UnityEngine.SocialPlatforms;
//Plane animation for types
[System.Serializable]
public class PlaneAnimationTypes : MonoBehaviour {
	public int index;
	public int indexMax;
	// Use this for initialization
	void Start () {
		// Frames run from 0 to 36 inclusive, so there are 37 sprites per loop.
		indexMax=36;//SprteFrames
	}
	
	// Update is called once per frame
	void Update () {
		// Loads a sprite each frame from a folder named after the object, so the speed of the
		// animation depends on the frame rate.
		GetComponent<SpriteRenderer>().sprite= Resources.Load("AircraftTypes/"+gameObject.name+"/ACFlyin_"+index,typeof(Sprite))as Sprite;
		index++;
		if(index>indexMax)index=0;
	}//End of Update
}//End of Script
