using UnityEngine;

//lives on the AppManager object: the language the lessons use and the plane being played

public class AppManager : MonoBehaviour {

	public string language = "EN";	//"EN" or "FR": picks the resource folders and the texts
	public int planeIndex;

	public void SetLastLevelPlayed(int level){
		PlayerPrefs.SetInt("lastLevelPlayed", level);
	}
}
