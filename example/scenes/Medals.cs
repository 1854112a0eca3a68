// Medals: drag each medal onto its place (DragMedal, MedalManager).
using UnityEngine;

public static partial class Scenes
{
	static void Medals()
	{
		NextBar();
		var manager = Sprite("MedalManager", 0, 7);
		manager.AddComponent<MedalManager>();
		Sound(manager);
		Sprite("Circle", -8, 3);
		Sprite("smallPin", 13, 7).AddComponent<SmallPin>();
		for (int i = 1; i <= 3; i++)
		{
			// Medals and zones pair by number at x -8, 0 and 8, each medal at y -3 with its zone
			// straight above at y 3.
			var medal = Sprite("Med" + i, 8 * i - 16, -3);
			medal.AddComponent<DragMedal>();
			Box(medal, 4, 4);
			Sound(medal, "AircraftTypes/Audio/medalPlaced");
			Box(Sprite("Zone" + i, 8 * i - 16, 3, tag: "special"), 3, 3);
		}
	}
}
