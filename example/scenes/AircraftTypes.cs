// AircraftTypes: drag a plane into the box (PlaneManager).
using UnityEngine;

public static partial class Scenes
{
	static void AircraftTypes()
	{
	}
}
