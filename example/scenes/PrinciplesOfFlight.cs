// PrinciplesOfFlight: lift, gravity, drag and thrust (GUIPrinceOfFlight).
using UnityEngine;

public static partial class Scenes
{
	static void PrinciplesOfFlight()
	{
		NextBar();
		// PlaneDrag finds this object by the name PrinciplesOfFlight to read the lesson's mode.
		var lesson = Sprite("PrinciplesOfFlight");
		lesson.AddComponent<GUIPrinceOfFlight>();
		Sound(lesson);
		FullScreen(lesson);
		var plane = Sprite("Plane");
		plane.AddComponent<PlaneDrag>();
		// PlaneDrag does nothing while this renderer is disabled, so the plane stays idle until
		// the lesson shows it.
		plane.GetComponent<SpriteRenderer>().enabled = false;
		Sound(plane);
		Box(plane, 8, 4);
		Sprite("arrows").AddComponent<Arrows>();
		Sprite("TextStart", 0, 3).AddComponent<TextStartFirstTech>();
		foreach (var mode in new[] { "lift", "thrust" })
			Sprite("Title" + mode, -15, 7).AddComponent<TitleSub>();
		foreach (var mode in new[] { "lift", "gravity", "drag", "thrust" })
			Sprite("ExplanText" + mode);
	}
}
