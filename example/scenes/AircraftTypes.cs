// AircraftTypes: drag a plane into the box (PlaneManager).
using UnityEngine;

public static partial class Scenes
{
	static void AircraftTypes()
	{
		NextBar();
		// Planes.Start finds this object by the name PlaneManager and reads experenceStart and
		// planeInTriggerBox from it.
		var manager = Sprite("PlaneManager");
		var planeManager = manager.AddComponent<PlaneManager>();
		FullScreen(manager);
		planeManager.plane1 = Sound(manager, "AircraftTypes/Audio/engine1", true);
		planeManager.plane2 = Sound(manager, "AircraftTypes/Audio/engine2", true);
		planeManager.plane3 = Sound(manager, "AircraftTypes/Audio/engine3", true);
		Sprite("PlaneDescription", 5, 4);
		var close = Sprite("closeButton", 13, 7);
		close.AddComponent<CloseButtonTypes>();
		Box(close, 2, 2);
		var next = Sprite("Continue", 12, -6);
		next.AddComponent<ContuineButton>();
		Box(next, 4, 2);
		for (int i = 1; i <= 3; i++)
		{
			// Plane1 to Plane3 stand at x -10 and y 5, 0 and -5, and Planes.Start keeps that spot
			// as the home a dropped plane eases back to.
			var plane = Sprite("Plane" + i, -10, 10 - 5 * i);
			plane.AddComponent<Planes>();
			plane.AddComponent<PlaneAnimationTypes>();
			Box(plane, 8, 4);
		}
		// Planes.Start finds this object by the name Box and uses its Collider2D to decide whether
		// a dropped plane stays.
		Box(Make("Box", 5, -2), 10, 6, true);
		Make("GUI").AddComponent<GUIAircraftTypes>();
		Make("PlaneModel", 5, -2).AddComponent<BaseRotate>();
	}
}
