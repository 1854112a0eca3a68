// Each scene's objects as its scene file would hold them (../shared/SCENES.md), with their
// inspector values. Art and sound are blank placeholders named by their path.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Host finds a scene here by name and takes its key's place in this order as
	/// Application.loadedLevel, so reordering entries changes the level numbers.
	/// </summary>
	public static readonly Dictionary<string, Action> All = new Dictionary<string, Action>
	{
		["Technology"] = Technology,
		["PrinciplesOfFlight"] = PrinciplesOfFlight,
		["AirWarfare"] = AirWarfare,
		["AircraftTypes"] = AircraftTypes,
		["Medals"] = Medals,
		["Observation"] = Observation,
		["Targets"] = Targets,
		["Dogfight"] = Dogfight,
	};

	/// <summary>
	/// Runs before each scene's own builder, so a scene such as Game3D can find the Main Camera
	/// made here and change it.
	/// </summary>
	public static void Common(string language)
	{
		Make("AppManager").AddComponent<AppManager>().language = language;
		var camera = Make("Main Camera", 0, 0, -10, tag: "MainCamera").AddComponent<Camera>();
		camera.orthographic = true;
		// Size 9 shows 18 units of height, about 32 wide at 16:9, which is the box FullScreen
		// makes.
		camera.orthographicSize = 9;
	}

	static GameObject Make(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null, string tag = "Untagged")
	{
		var g = new GameObject(name) { tag = tag };
		// The parent is set first so x, y and z count from it, as for the Arrow at 0, 6, 20 on a
		// plane.
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	static GameObject Sprite(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null, string tag = "Untagged")
	{
		var g = Make(name, x, y, z, parent, tag);
		g.AddComponent<SpriteRenderer>();
		return g;
	}

	static Collider2D Box(GameObject g, float width, float height, bool trigger = false)
	{
		var box = g.AddComponent<Collider2D>();
		box.size = new Vector2(width, height);
		box.isTrigger = trigger;
		return box;
	}

	// A collider over the whole view of the 2D camera (orthographic size 9 at 16:9).
	static void FullScreen(GameObject g) => Box(g, 32, 18).offset = -(Vector2)g.transform.position;

	static AudioSource Sound(GameObject g, string clip = null, bool loop = false)
	{
		var source = g.AddComponent<AudioSource>();
		// With no clip the source stays empty, as for the HUD's voice in Game3D.
		if (clip != null) source.clip = (AudioClip)Resources.Load(clip, typeof(AudioClip));
		source.loop = loop;
		return source;
	}

	/// <summary>
	/// It starts at y -12, the same place as NextBar's hiddenY.
	/// </summary>
	static void NextBar() => Sprite("NextBar", 0, -12).AddComponent<NextBar>();
}
