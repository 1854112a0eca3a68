/*
 * Swipes through the AirWarfare lesson: a tap on the plane and a left drag pick the Immelmann and
 * slide its title in, then right, up and down drags each change the mode, and the last leaves the
 * END instructions and the next bar raised.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AirWarfareTests
{
	[Fact]
	public void EachRightSwipePlaysItsFilmOnceAndTheLessonEndsAtTheNextBar()
	{
		var play = new Play("AirWarfare").Run("tap Plane", "down", "move by -300 0", "up", "frames 300");
		Assert.Equal("Immelmann", Play.Script<WarPlane>("Plane").warefareMode);
		Assert.InRange(Play.At("titleImmelmann").x, -0.1f, 0);

		play.Run("down", "move by 300 0", "up", "frames 300", "down", "move by 0 300", "up", "frames 300",
			"down", "move by 0 -300", "up", "frames 300");
		// Films ending in Idle are dropped, so the list holds only the swipes' films in order; the
		// down swipe changes the mode to END but starts no film.
		var films = play.Output.Where(line => line.StartsWith("film plays") && !line.EndsWith("Idle"));
		Assert.Equal(new[] { "Immelmann", "BarrelRoll", "Deflection" }.Select(m => "film plays: AirWarfare/Movies/" + m), films);
		Assert.Equal(new[] { "BarrelRoll", "Deflection", "END" }.Select(m => "mode has changed to " + m),
			play.Output.Where(line => line.StartsWith("mode has changed")));
		Assert.Equal("AirWarfare/EN/instructEND", Play.Script<SpriteRenderer>("Instructions").sprite.name);
		Assert.InRange(Play.At("NextBar").y, -8, -7);
		Assert.Empty(play.Errors);
	}
}
