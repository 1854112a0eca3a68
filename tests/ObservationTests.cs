/*
 * Plays the Observation scene. Eight wandering planes fly behind the start text. A tap on a wrong
 * plane plays the wrong-answer voice, and a tap on a chosen plane plays its voice and clears the
 * wanderers. Tapping the manager brings seven back for the next search, and the third find raises
 * the next bar.
 */
using UnityEngine;
using Xunit;

public class ObservationTests
{
	/// <summary>
	/// Counts the live WanderPlane scripts, one per wandering plane.
	/// </summary>
	static int Planes() => Object.FindObjectsOfType(typeof(WanderPlane)).Length;

	[Fact]
	public void TheThreeSpecialPlanesAreFoundFromTheStartTextToTheNextBar()
	{
		var play = new Play("Observation").Run("frames 60");
		var text = GameObject.Find("WanderPlaneManager").GetComponent<SpriteRenderer>();
		Assert.Equal("Obervation/EN/textStart", text.sprite.name);
		Assert.InRange(text.material.color.a, 0.9f, 1);
		Assert.Equal(8, Planes());

		// The clone tap is the wrong answer and PlaneChosen2 the right one; both voices must
		// appear.
		play.Run("tap PlanePre(Clone)", "tap PlaneChosen2", "frames 60");
		Assert.Contains("play WanderPlaneManager: Obervation/EN/Audio/voiceWrong", play.Output);
		Assert.Contains("play WanderPlaneManager: Obervation/EN/Audio/voice2", play.Output);
		Assert.Equal(0, Planes());
		Assert.InRange(Play.At("Title2").x, -1, 0);

		play.Run("tap WanderPlaneManager");
		Assert.Equal(7, Planes());
		play.Run("tap PlaneChosen1", "frames 60", "tap WanderPlaneManager", "tap PlaneChosen3", "frames 60", "tap WanderPlaneManager", "frames 60");
		Assert.Contains("play WanderPlaneManager: Obervation/EN/Audio/voice3", play.Output);
		Assert.InRange(Play.At("NextBar").y, -9, -7);
		Assert.Empty(play.Errors);
	}
}
