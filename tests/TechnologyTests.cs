/*
 * Steps through the Technology lesson with taps. A tilt rolls the plane and changes its aileron
 * sprite, and a strong tilt stops at the roll limit with the last sprite. The language given to
 * Play picks the audio folder.
 */
using UnityEngine;
using Xunit;

public class TechnologyTests
{
	[Fact]
	public void TheLessonRunsFromTheFirstTapToTheNextBar()
	{
		var play = new Play("Technology").Run("tap", "tap", "tilt 0.4 0 -0.9", "frames 60");
		var plane = GameObject.Find("Plane");
		// A tilt of 0.4 rolls the plane to between 300 and 340 degrees about z, short of the limit
		// sprite.
		Assert.InRange(plane.transform.eulerAngles.z, 300, 340);
		Assert.NotEqual("Technology/Ailerons/Ailerons15", plane.GetComponent<SpriteRenderer>().sprite.name);

		play.Run("tap", "tap", "tap", "tap", "frames 60");
		Assert.InRange(Play.At("NextBar").y, -9, -7);
		Assert.Empty(play.Errors);
	}

	[Fact]
	public void AStrongTiltStopsTheRollAtItsLimit()
	{
		new Play("Technology").Run("tap", "tap", "tilt 0.95 0 -0.3", "frames 120");
		var plane = GameObject.Find("Plane");
		// A strong tilt holds the roll near 305 degrees, with the Ailerons30 sprite showing.
		Assert.InRange(plane.transform.eulerAngles.z, 304.9f, 306);
		Assert.Equal("Technology/Ailerons/Ailerons30", plane.GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void TheFrenchLessonLoadsTheFrenchFolders()
	{
		var play = new Play("Technology", "FR").Run("tap", "tap");
		Assert.Contains("play Plane: Technology/FR/Audio/Instrucaileron", play.Output);
	}
}
