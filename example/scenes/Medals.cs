// Medals: drag each medal onto its place (DragMedal, MedalManager).
using UnityEngine;

public static partial class Scenes
{
	static void Medals()
	{
	}
}
