/*
 * Drags planes into the AircraftTypes box. The plane in it shows its description and plays only
 * its own engine. A plane dropped while the box is full goes back to x -10, and closing sends the
 * boxed plane there too. Continue and Escape then mark the scene complete and ask for two levels.
 */
using UnityEngine;
using Xunit;

public class AircraftTypesTests
{
	[Fact]
	public void APlaneInTheBoxShowsItsDescriptionUntilClosed()
	{
		var play = new Play("AircraftTypes").Run("tap", "down Plane2", "move Box", "up", "frames 60");
		Assert.Equal("AircraftTypes/EN/PlaneDescription2", Play.Script<SpriteRenderer>("PlaneDescription").sprite.name);
		var engines = GameObject.Find("PlaneManager").GetComponents<AudioSource>();
		// Only the middle one of the three engine sources plays while Plane2 sits in the box.
		Assert.Equal(new[] { false, true, false }, System.Array.ConvertAll(engines, e => e.isPlaying));
		Assert.InRange(Play.At("NextBar").y, -12, -11.5f);

		play.Run("down Plane1", "move Box", "up", "frames 60");
		Assert.Equal(Play.At("Box"), Play.At("Plane2"));
		Assert.InRange(Play.At("Plane1").x, -10.1f, -9.9f);

		play.Run("tap closeButton", "frames 120", "tap Continue", "key Escape");
		Assert.InRange(Play.At("Plane2").x, -10.1f, -9.9f);
		Assert.Equal(1, PlayerPrefs.GetInt("completedScenes1"));
		Assert.Contains("level asked for: ClothingPara", play.Output);
		Assert.Contains("level asked for: MultiMedia", play.Output);
		Assert.Empty(play.Errors);
	}
}
