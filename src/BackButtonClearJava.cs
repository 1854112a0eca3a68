using UnityEngine;

//clarifies if the player has actually pressed the back button clearing the in game stage information making saying highscores, etc.

public class BackButtonClearJava : MonoBehaviour {

	/// <summary>
	/// True only between ButtonDown and ButtonUp. Other scripts read it through
	/// getBackButtonClearState.
	/// </summary>
	public bool buttonHeldDown;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		

	}
		
		
		 public void ButtonDown(){
		
			buttonHeldDown = true;
		
		}
		
		public void ButtonUp(){
		
			buttonHeldDown = false;
		
		}
		
		public bool getBackButtonClearState(){

		
			return buttonHeldDown;
		}

}
