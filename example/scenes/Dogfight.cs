// Dogfight: the 3D game's dogfight with AI planes (PlaneControls).
using UnityEngine;

public static partial class Scenes
{
	static void Dogfight()
	{
		var player = Game3D();
		player.tag = "planePlayer";
		Fighter(player);
		player.AddComponent<SwipeFlip>();

		// Ahead of the plane's first turn, nose a little off it, flying back toward it.
		var enemy = Make("Enemy", 1500, 600, -885, tag: "planeAI");
		Fighter(enemy);
		enemy.transform.eulerAngles = enemy.GetComponent<PlaneControls>().rotation = new Vector3(0, 274, 0);

		Make("CrashGoal", 0, 0, 0);
		var strip = Make("Strip", -800, 0, -1500, tag: "landingStrip");
		strip.AddComponent<Collider>().size = new Vector3(60, 2, 800);
		var tower = Make("Tower", -700, 0, -1500);
		tower.AddComponent<lookAtPlayer>();
		Make("Radar", 0, 40, 0, tower).AddComponent<RotateObject>().axis = new Vector3(0, 90, 0);
	}

	// A plane with its sounds, its collider and the children PlaneControls looks for; an AI plane
	// drops the player's own ones as it wakes.
	static void Fighter(GameObject plane)
	{
		var controls = plane.AddComponent<PlaneControls>();
		controls.audioEngine = Sound(plane, "3DGame/Audio/planeEngine", true);
		controls.audioWind = Sound(plane, "3DGame/Audio/wind", true);
		controls.fire = Sound(plane, "3DGame/Audio/gun");
		controls.pullUpSound = Sound(plane, "3DGame/Audio/pullUp", true);
		controls.crashResetPlane = Sound(plane, "3DGame/Audio/crash");
		controls.landingSound = Sound(plane, "3DGame/Audio/landing");
		controls.damageParticles = plane.AddComponent<ParticleSystem>();
		plane.AddComponent<Collider>().size = new Vector3(20, 6, 16);

		var arrow = Make("Arrow", 0, 6, 20, plane);
		arrow.AddComponent<Arrow>().player = GameObject.Find("Player");
		Make("ArrowModel", parent: arrow).AddComponent<Renderer>();
		Sprite("crosshair", 0, 0, 80, plane).AddComponent<crossHairFade>();
		Make("CameraLocP", 0, 10, -30, plane);
		Make("InFrontOfPlayerTarget", 0, 0, 200, plane);
		var poly = plane.transform.Find("Poly")?.gameObject ?? Make("Poly", parent: plane);
		Make("CloudParticles", parent: poly).AddComponent<ParticleSystem>();
		// Smaller than the plane's own box, so a shot meets the plane first.
		var crash = Make("PolyCollider", parent: poly);
		crash.AddComponent<PolyCollider>().playerObject = plane;
		var feel = crash.AddComponent<Collider>();
		feel.size = new Vector3(8, 2, 8);
		feel.isTrigger = true;
		var flash = Make("MuzzleFlash", 0, 0, 10, plane);
		flash.AddComponent<MuzzleFlashOld>();
		flash.AddComponent<Renderer>();
		flash.AddComponent<Light>();
	}
}
