using UnityEngine;

//the pin of the medals screen: it shows each medal as the user places it

public class SmallPin : MonoBehaviour {

	//shows medal num on the pin
	public void SetSprite(int num){
		GetComponent<SpriteRenderer>().sprite= Resources.Load("AircraftTypes/smallPin/medal"+num,typeof(Sprite))as Sprite;
	}
}//End of Script
