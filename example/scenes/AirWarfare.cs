// AirWarfare: the Immelmann, the barrel roll and the spiral-dive recovery (WarPlane).
using UnityEngine;

public static partial class Scenes
{
	static void AirWarfare()
	{
	}
}
