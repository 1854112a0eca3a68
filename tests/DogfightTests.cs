/*
 * Plays the Dogfight scene through tilt, swipe and press commands. A tilt turns the player and a
 * sideways swipe rolls it, and a second swipe is refused until the roll ends. Holding the press
 * shoots the enemy, which then falls towards its crash goal. Without that press the enemy shoots
 * the player down and the camera effects darken. Further cases cover the enemy's aim, the
 * ten-second out-of-bounds reset and an enemy whose target is destroyed.
 */
using UnityEngine;
using Xunit;

public class DogfightTests
{
	/// <summary>
	/// The output line printed each time the enemy's gun sound plays.
	/// </summary>
	const string EnemyFires = "play PlayerAI: 3DGame/Audio/gun";
	static PlaneControls Plane(string name) => Play.Script<PlaneControls>(name);
	/// <summary>
	/// Same opening as the first test up to the roll, without the long press that shoots the enemy
	/// down.
	/// </summary>
	static Play TurnAndRoll() => new Play("Dogfight").Run("tap", "tilt 0.3 0 -0.9", "frames 120", "tilt 0 0 -1", "down", "move by 400 0", "up");

	[Fact]
	public void ThePlayerTurnsRollsShootsTheEnemyDownAndIsShotDownByIt()
	{
		var play = new Play("Dogfight").Run("tap", "tilt 0.3 0 -0.9", "frames 120");
		var player = GameObject.Find("Player").transform;
		Assert.InRange(player.eulerAngles.y, 70, 100);
		// A negative dot product puts the camera behind the player along its forward axis.
		Assert.True(Vector3.Dot(Play.At("Main Camera") - player.position, player.forward) < 0);
		play.Run("tilt 0 0 -1", "down", "move by 400 0", "up");
		Assert.Equal(-1, Plane("Player").reverse);
		Assert.Contains(EnemyFires, play.Output);

		// A press held for 120 frames fires long enough to kill the enemy.
		play.Run("down", "frames 120", "up");
		var enemy = Plane("PlayerAI");
		Assert.True(enemy.planeDead);
		Assert.Equal("CrashGoal", enemy.targetCurrent.name);
		float height = enemy.transform.position.y;
		play.Run("frames 300");
		// Over 300 frames the dead enemy drops more than 100 units below where it was hit.
		Assert.True(enemy.transform.position.y < height - 100);
		play.Run("frames 600", "key S");
		Assert.Contains("play PlayerAI: 3DGame/Audio/crash", play.Output);
		Assert.Contains(play.Output, line => line.Contains("Bullets Used"));
		Assert.Empty(play.Errors);

		// A fresh play that never fires; 420 frames after the roll the enemy has shot the player
		// down.
		var shotDown = TurnAndRoll().Run("frames 420");
		Assert.True(Plane("Player").planeDead);
		Assert.True(Play.Script<ColorCorrectionCurves>("Main Camera").saturation < 0.1f);
		Assert.True(Play.Script<Vignetting>("Main Camera").intensity > 4);
		Assert.Empty(shotDown.Errors);
	}

	[Fact]
	public void ASwipeMidRollIsRefused()
	{
		var play = new Play("Dogfight").Run("tap", "down", "move by 400 0", "up", "down", "move by -400 0", "up");
		Assert.Equal(-1, Plane("Player").reverse);
		// After 120 frames the first roll has finished, so the opposite swipe is taken and reverse
		// returns to 1.
		play.Run("frames 120", "down", "move by -400 0", "up");
		Assert.Equal(1, Plane("Player").reverse);
	}

	[Fact]
	public void TheEnemyFiresOnlyWithItsNoseOnThePlayer()
	{
		var play = new Play("Dogfight").Run("tap", "frames 30");
		Assert.DoesNotContain(EnemyFires, play.Output);
		var enemy = GameObject.Find("PlayerAI").transform;
		// Points the enemy's nose straight at the player, which is the one condition under which
		// it fires.
		enemy.rotation = Quaternion.LookRotation(Play.At("Player") - enemy.position);
		play.Run("frames 10");
		Assert.Contains(EnemyFires, play.Output);
		Assert.True(Plane("Player").health < 10);
	}

	[Fact]
	public void TenSecondsOutOfBoundsPutThePlaneBackAtTheCentre()
	{
		var play = new Play("Dogfight").Run("tap", "frames 120");
		var player = GameObject.Find("Player").transform;
		// A z of 2210 lies outside the play area.
		player.position = new Vector3(0, 600, 2210);
		// 590 frames keep the plane out with the arrow red; the next 30 pass the limit and move it
		// back near the centre.
		play.Run("frames 590");
		var arrow = GameObject.Find("ArrowModel").GetComponent<Renderer>().material.color;
		Assert.True(arrow.r == 1 && arrow.g == 0);
		Assert.True(player.position.z > 2200);
		play.Run("frames 30");
		Assert.InRange(Vector3.Distance(player.position, new Vector3(0, 600, -1000)), 0, 60);
	}

	[Fact]
	public void TheEnemyFliesOnWhenItsTargetIsGone()
	{
		var play = new Play("Dogfight").Run("tap", "frames 30");
		Object.Destroy(GameObject.Find("Player"));
		var enemy = Play.At("PlayerAI");
		play.Run("frames 60");
		// A move of 40 to 60 units in 60 frames shows the enemy kept flying with no target.
		Assert.InRange(Vector3.Distance(enemy, Play.At("PlayerAI")), 40, 60);
		Assert.Empty(play.Errors);
	}
}
