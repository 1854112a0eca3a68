// Observation: spot the three special planes (WanderPlaneManager).
using UnityEngine;

public static partial class Scenes
{
	static void Observation()
	{
	}
}
