// AirWarfare: the Immelmann, the barrel roll and the spiral-dive recovery (WarPlane).
using UnityEngine;

public static partial class Scenes
{
	static void AirWarfare()
	{
		NextBar();
		// Video.Start finds this sprite by the name Plane, and Video.Update sends it VideoStopped
		// and VideoDone when a mode's film ends.
		var plane = Sprite("Plane", 0, -2);
		plane.AddComponent<WarPlane>();
		Box(plane, 8, 4);
		Sound(plane);
		Sprite("arrow", 6, -2);
		var video = Make("VideoPlane", 0, -18);
		video.AddComponent<SlideInVideo>();
		video.AddComponent<VideoScale>();
		video.AddComponent<Renderer>();
		var idle = Make("MovieTextureIdle", 0, 3);
		idle.AddComponent<Video>();
		// The idle loop is a two-second film; Video.Resume_Vid sets it looping and Video.Stop_Vid
		// stops it and hides this object when a mode's film starts.
		idle.AddComponent<Renderer>().material.mainTexture = Film("AirWarfare/Movies/Idle", 2);
		Sound(Make("PlaneEngineSound"), "AirWarfare/Audio/planeEngine", true);
		Make("Swipe").AddComponent<InputAirWarfare>();
		Sprite("Instructions", 0, -7).AddComponent<Instruct>();
		Sprite("StartInstructions", 0, -7).AddComponent<startInstruct>();
		foreach (var mode in new[] { "", "Immelmann", "BarrelRoll", "Deflection" })
			Sprite("title" + mode, -16, 7).AddComponent<TitleSubWar>();
		foreach (var mode in new[] { "Immelmann", "BarrelRoll", "Deflection" })
		{
			var holder = Make("Par" + mode, 0, 3);
			// Video.Stop_Vid finds this child by the name MovieTexture plus the mode it is sent,
			// so these three names must match the modes the plane passes.
			Make("MovieTexture" + mode, parent: holder).AddComponent<Renderer>().material.mainTexture = Film("AirWarfare/Movies/" + mode, 3);
			Engine.AddAsset("AirWarfare/Par" + mode, holder);
		}
	}

	static MovieTexture Film(string path, float seconds)
	{
		var film = (MovieTexture)Resources.Load(path, typeof(MovieTexture));
		film.duration = seconds;
		return film;
	}
}
