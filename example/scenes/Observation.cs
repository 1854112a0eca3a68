// Observation: spot the three special planes (WanderPlaneManager).
using UnityEngine;

public static partial class Scenes
{
	static void Observation()
	{
		NextBar();
		var manager = Sprite("WanderPlaneManager");
		manager.AddComponent<WanderPlaneManager>();
		manager.AddComponent<TitleMain>();
		Sound(manager);
		Box(manager, 12, 3);
		Sound(Make("WaveSound", parent: manager), "Obervation/Audio/newWave");
		Sprite("clickMessage", 0, -5).AddComponent<clickMessage>();
		for (int i = 1; i <= 3; i++)
			Sprite("Title" + i, -10, 7).AddComponent<SubTitleObser>();

		var plane = Sprite("PlanePre");
		plane.AddComponent<WanderPlane>();
		Box(plane, 2, 2);
		Sound(plane);
		Sprite("Propeller", 0, 1, parent: plane);
		// The plane sprite, with its propeller child, and the correct sound are registered under
		// these paths, so loading those paths returns them.
		Engine.AddAsset("Obervation/PlanePre", plane);
		Engine.AddAsset("Obervation/correct", new AudioClip { name = "Obervation/correct" });
	}
}
