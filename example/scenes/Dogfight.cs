// Dogfight: the 3D game's dogfight with AI planes (PlaneControls).
using UnityEngine;

public static partial class Scenes
{
	static void Dogfight()
	{
	}
}
