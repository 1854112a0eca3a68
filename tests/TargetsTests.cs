/*
 * Plays the Targets game. Holding the press shoots a target, which sinks, and the arrow moves on.
 * The player tilts to aim at the next ones. The stats screen rates the bullets used. Screen taps
 * at fixed pixels drive the pause, replay and continue buttons.
 */
using UnityEngine;
using Xunit;

public class TargetsTests
{
	/// <summary>
	/// Joins the output so each GUI label can be found as one quoted string.
	/// </summary>
	static string Gui(Play play) => string.Join("\n", play.Output);

	[Fact]
	public void ThreeHitsEndTheGameAndContinueLeavesForTheEndScreen()
	{
		// A 30-frame press sinks the first target below -100, scores 100 and moves the arrow to
		// Target2.
		var play = new Play("Targets").Run("tap", "frames 60", "down", "frames 30", "up");
		Assert.True(Play.At("WaterTarget1").y < -100);
		Assert.Equal("Target2", Play.Script<Arrow>("Arrow").target.name);
		Assert.Contains("\"Score: 100\"", Gui(play));
		Assert.Contains("[3DGame/targetMarkFull]", Gui(play));

		// Each tilt aims at the next target before a 30-frame burst; all three hits take 13
		// bullets.
		play.Run("tilt 0.1 0 -0.995", "frames 70", "tilt 0 0 -1", "down", "frames 30", "up",
			"tilt -0.2 0 -0.98", "frames 80", "tilt 0 0 -1", "down", "frames 30", "up");
		Assert.Contains("\"Bullets Used: 13/100\"", Gui(play));
		Assert.Contains("\"Impressive!\"", Gui(play));

		// Continue, at screen point 1289,182, marks the scene complete and asks for the ending
		// film and the EndScreen level.
		play.Run("tap 1289 182");
		Assert.Equal(1, PlayerPrefs.GetInt("completedScenes1"));
		Assert.Contains("film asked for: EN/CaptainTalkingEnd.m4v", play.Output);
		Assert.Contains("level asked for: EndScreen", play.Output);
		Assert.Empty(play.Errors);
	}

	/// <summary>
	/// 25 is rated Impressive and 26 Well done, so the first change of rating lies between them; 51
	/// is rated Keep practicing.
	/// </summary>
	[Theory]
	[InlineData(25, "Impressive!")]
	[InlineData(26, "Well done.")]
	[InlineData(51, "Keep practicing — you can do it!")]
	public void TheRatingFollowsTheBulletsUsed(int bullets, string rating)
	{
		var play = new Play("Targets").Run("tap");
		// Sets the count directly, and the S key brings up the stats screen that rates it.
		Play.Script<GUI3DGame>("GUI3DGame").bulletsUsed = bullets;
		play.Run("key S");
		Assert.Contains($"\"{rating}\"", Gui(play));
	}

	[Fact]
	public void APauseHoldsTheTimerAndReplayAsksForTheLevelAgain()
	{
		// The tap at 1731,85 pauses; the timer read 120 frames later must not move over another
		// 120.
		var play = new Play("Targets").Run("tap", "frames 60", "tap 1731 85", "frames 120");
		var game = Play.Script<GUI3DGame>("GUI3DGame");
		float timer = game.timer;
		play.Run("frames 120");
		Assert.InRange(timer, 238, 239.5f);
		Assert.Equal(timer, game.timer);
		Assert.True(Time.timeScale < 0.01f);

		play.Run("tap 617 463");
		// Replay asks for the level by its index, 6.
		Assert.Contains("level asked for: 6", play.Output);
	}

	[Fact]
	public void AnArrowWithNoTargetIsHiddenUntilAHitSetsTheNext()
	{
		var play = new Play("Targets");
		// Clears the arrow's target before the first tap, so the arrow model starts hidden.
		Play.Script<Arrow>("Arrow").target = null;
		play.Run("tap", "frames 60");
		var model = GameObject.Find("ArrowModel").GetComponent<Renderer>();
		Assert.False(model.enabled);
		play.Run("down", "frames 30", "up");
		Assert.Equal("Target2", Play.Script<Arrow>("Arrow").target.name);
		Assert.True(model.enabled);
	}
}
