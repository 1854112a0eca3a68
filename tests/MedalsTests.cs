/*
 * Drags medals in the Medals scene: one dropped away from every zone returns to x -8, and each one
 * dropped on its zone plays its voice, shows its text and pins its medal. After the third, the
 * circle fades out and the next bar rises.
 */
using UnityEngine;
using Xunit;

public class MedalsTests
{
	[Fact]
	public void EachMedalPlacedShowsOnThePinAndTheThirdBringsTheNextBar()
	{
		var play = new Play("Medals").Run("down Med1", "move by 100 0", "up", "frames 60");
		Assert.InRange(Play.At("Med1").x, -8.01f, -7.99f);

		for (int i = 1; i <= 3; i++)
		{
			play.Run("down Med" + i, "move Zone" + i, "up");
			Assert.Contains("play MedalManager: AircraftTypes/EN/Audio/voice" + i, play.Output);
			Assert.Equal("AircraftTypes/EN/text" + i, Play.Script<SpriteRenderer>("MedalManager").sprite.name);
			Assert.Equal("AircraftTypes/smallPin/medal" + i, Play.Script<SpriteRenderer>("smallPin").sprite.name);
		}
		play.Run("frames 60");
		Assert.True(Play.Script<SpriteRenderer>("Circle").material.color.a < .1f);
		Assert.InRange(Play.At("NextBar").y, -8, -7);
		Assert.Empty(play.Errors);
	}
}
