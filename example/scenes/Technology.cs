// Technology: the control-surfaces lesson (PlaneController).
using UnityEngine;

public static partial class Scenes
{
	static void Technology()
	{
		NextBar();
		var plane = Sprite("Plane", 0, -1);
		// PlaneController gets four audio sources on the plane: two with no clip given here, then
		// the looping wind and engine sounds.
		var controller = plane.AddComponent<PlaneController>();
		FullScreen(plane);
		controller.audioVoice = Sound(plane);
		controller.audioPlane = Sound(plane, "Technology/Audio/planeWind", true);
		controller.audioEngine = Sound(plane, "Technology/Audio/planeEngine", true);
		controller.audioVoice2 = Sound(plane);
		Sprite("PlaneIdle", 0, -1);
		Make("Background", 0, -14);
		Sprite("continueMessage", 0, -7);
		var tilt = Sprite("TiltBackground");
		tilt.AddComponent<TiltMessage>();
		Sprite("TiltDemo", 0, -3, parent: tilt).AddComponent<Animation>();
		foreach (var mode in new[] { "aileron", "elevator", "rudder" })
			Sprite("title" + mode, -15, 7).AddComponent<TitleSub>();
		// Of all the sprites built here, only this one carries the modeText tag.
		Sprite("TextStart", 0, 3, tag: "modeText").AddComponent<TextStartFirstTech>();
		Sprite("highLight", 0, -1).AddComponent<highLight>();
	}
}
