using UnityEngine;
using UnityEngine.SocialPlatforms;

//The video script: runs the idle loop, and plays each manoeuvre's film when the plane asks
//attached to MovieTextureIdle
[System.Serializable]
public class Video : MonoBehaviour {
	public GameObject plane;
	public GameObject moviePlane;//the film playing, null while the idle loop runs
	public MovieTexture movie;
	// Use this for initialization
	void Start () {
		plane=GameObject.Find("Plane");
	}
	
	// Update is called once per frame
	void Update () {
		// Once the film has run through it is hidden, so that WarPlane brings its holder back
		// next time, and the plane moves on.
		if(moviePlane!=null&&!movie.isPlaying){
			moviePlane.SetActive(false);
			moviePlane=null;
			plane.SendMessage("VideoStopped");
			plane.SendMessage("VideoDone");
		}
	}//End of Update
	
	//Shows and runs the idle loop
	public void Resume_Vid(){
		GetComponent<Renderer>().enabled=true;
		MovieTexture idleMovie=GetComponent<Renderer>().material.mainTexture as MovieTexture;
		idleMovie.loop=true;
		idleMovie.Play();
	}
	
	//Stops the idle loop and plays the film of the mode. The plane sends this every frame until
	//VideoStopped, so only the first one starts the film.
	public void Stop_Vid(string mode){
		if(moviePlane!=null) return;
		(GetComponent<Renderer>().material.mainTexture as MovieTexture).Stop();
		GetComponent<Renderer>().enabled=false;
		moviePlane=GameObject.Find("MovieTexture"+mode);
		movie=moviePlane.GetComponent<Renderer>().material.mainTexture as MovieTexture;
		movie.Play();
	}
}//End of Script
