// PrinciplesOfFlight: lift, gravity, drag and thrust (GUIPrinceOfFlight).
using UnityEngine;

public static partial class Scenes
{
	static void PrinciplesOfFlight()
	{
	}
}
