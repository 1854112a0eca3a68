// What both scenes of the 3D game (GUI3DGame) hold: the HUD, the camera and its effects, the
// ground and the water, the shot and particle prefabs, and the player with the camera's anchors.
using UnityEngine;

public static partial class Scenes
{
	// Returns the player, for each scene to give its own scripts and children.
	static GameObject Game3D()
	{
		var hud = Make("GUI3DGame");
		hud.AddComponent<GUITexture>();
		hud.AddComponent<BackButtonClearJava>();
		var game = hud.AddComponent<GUI3DGame>();
		game.voice = Sound(hud);
		game.music = Sound(hud, "3DGame/Audio/music", true);
		game.flipSound = Sound(hud);
		game.coin = Sound(hud, "3DGame/Audio/coin");
		game.targetMarkTextureFull = (Texture)Resources.Load("3DGame/targetMarkFull", typeof(Texture));
		game.targetMarkTextureEmply = (Texture)Resources.Load("3DGame/targetMarkEmpty", typeof(Texture));
		game.playerWepondMode = 1;
		game.shootRate = 0.08f;

		var camera = GameObject.Find("Main Camera");
		camera.transform.position = new Vector3(0, 610, -1030);
		camera.GetComponent<Camera>().orthographic = false;
		camera.AddComponent<CameraFollow>();
		camera.AddComponent<ColorCorrectionCurves>();
		camera.AddComponent<CameraColorCorrectionController>();
		camera.AddComponent<Vignetting>();
		camera.AddComponent<CameraVignetteController>();
		camera.AddComponent<Blur>().enabled = false;
		camera.AddComponent<ResultScreenFadeIn>();

		Make("Ring", 0, 600, 1500);
		Ground("terrain", 5000);
		var water = Ground("water", -1000);
		water.AddComponent<Renderer>();
		water.AddComponent<MeshFilter>().mesh.vertices = new[] { new Vector3(-1, 0, -1), new Vector3(1, 0, -1), new Vector3(-1, 0, 1), new Vector3(1, 0, 1) };
		var waves = water.AddComponent<waterWaves>();
		waves.scale = 0.5f;
		waves.speed = 1;
		waves.noiseStrength = 0.5f;
		water.AddComponent<AnimateUnderwater>();

		var smoke = Make("smoke");
		smoke.AddComponent<LineRenderer>();
		smoke.AddComponent<smoke>();
		Engine.AddAsset("3DGame/smoke", smoke);
		foreach (var ground in new[] { "water", "ground", "terrain" })
		{
			var particles = Make("particle" + ground);
			particles.AddComponent<ParticleSystem>();
			particles.AddComponent<ParticlesRemove>();
			Engine.AddAsset("3DGame/particle" + ground, particles);
		}

		var player = Make("Player", 0, 600, -1000);
		var poly = Make("Poly", parent: player);
		Make("CameraLocP", 0, 10, -30, poly);
		Make("CameraLocPBomb", 0, 40, -30, poly);
		return player;
	}

	// A wide, flat box below the flight, 6000 deep from z - 3000 to z + 3000.
	static GameObject Ground(string name, float z)
	{
		var ground = Make(name, 0, -5, z, tag: "terrain");
		ground.AddComponent<Collider>().size = new Vector3(14000, 10, 6000);
		return ground;
	}
}
