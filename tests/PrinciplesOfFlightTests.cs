/*
 * Walks the PrinciplesOfFlight lesson: each drag of the plane, a wait and a tap steps the mode on,
 * and every step's explanation is played, ending in thrust with the next bar raised.
 */
using Xunit;

public class PrinciplesOfFlightTests
{
	[Fact]
	public void EachDragTheArrowsWayStepsTheLessonOnToTheNextBar()
	{
		var play = new Play("PrinciplesOfFlight").Run("tap", "tap", "down Plane", "move by 0 -400", "up", "frames 120", "tap");
		Assert.Equal("lift", Play.Script<GUIPrinceOfFlight>("PrinciplesOfFlight").mode);

		// Four more drags along the two axes step the mode from lift to thrust.
		foreach (var drag in new[] { "0 400", "0 -500", "700 0", "-700 0" })
			play.Run("down Plane", "move by " + drag, "up", "frames 120", "tap");
		Assert.Equal("thrust", Play.Script<GUIPrinceOfFlight>("PrinciplesOfFlight").mode);
		foreach (var step in new[] { "lift", "gravity", "drag", "thrust" })
			Assert.Contains("play PrinciplesOfFlight: PrinciplesOfFlight/EN/Audio/Expl" + step, play.Output);
		Assert.InRange(Play.At("NextBar").y, -9, -7);
		Assert.Empty(play.Errors);
	}
}
