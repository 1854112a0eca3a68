// Targets: the 3D game's targets in the water (MovementInterent).
using UnityEngine;

public static partial class Scenes
{
	static void Targets()
	{
	}
}
