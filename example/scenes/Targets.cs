// Targets: the 3D game's targets in the water (MovementInterent).
using UnityEngine;

public static partial class Scenes
{
	static void Targets()
	{
		var player = Game3D();
		var movement = player.AddComponent<MovementInterent>();
		movement.audioEngine = Sound(player, "3DGame/Audio/planeEngine", true);
		movement.audioWind = Sound(player, "3DGame/Audio/planeWind", true);
		movement.fire = Sound(player, "3DGame/Audio/gunFire");
		player.AddComponent<Rigidbody>();
		player.AddComponent<SwipeFlip1>();

		// Floating targets, 150 high, in the water ahead; the plane starts in a shallow dive at the
		// first, and the other two lie to either side of the water beyond it.
		var targets = new[] { WaterTarget(1, 0, 1000), WaterTarget(2, 450, 1100), WaterTarget(3, -450, 1100) };
		player.transform.LookAt(targets[0].transform.position);

		var arrow = Make("Arrow", 0, 600, -1000).AddComponent<Arrow>();
		arrow.player = player;
		arrow.target = targets[0];
		Make("ArrowModel", parent: arrow.gameObject).AddComponent<Renderer>();
		Make("CloudParticles", 0, 600, -1000).AddComponent<ParticleSystem>();
		var crosshair = Sprite("crosshair", 0, 600, -900);
		crosshair.GetComponent<SpriteRenderer>().sprite = (Sprite)Resources.Load("3DGame/crosshair", typeof(Sprite));
		crosshair.AddComponent<crossHairFade>();

		var pillar = Make("Pillar", 0, 0, 1500);
		pillar.AddComponent<Renderer>();
		pillar.AddComponent<Pillar>();
		Make("Buoy", 0, 0, 600).AddComponent<MoveTarget>();
	}

	// A parent at the water's surface and its target, a box standing on it, which sinks with it.
	static GameObject WaterTarget(int number, float x, float z)
	{
		var target = Make("Target" + number, 0, 75, 0, Make("WaterTarget" + number, x, 0, z), "target");
		target.AddComponent<WaterTarget>();
		target.AddComponent<Collider>().size = new Vector3(100, 150, 100);
		Sound(target, "3DGame/Audio/targetHit");
		return target;
	}
}
