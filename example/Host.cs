// The host: it does the engine's part for one scene. It builds the scene's objects, loads them,
// runs frames of 1/60 s and turns typed commands into touches, tilts and keys.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class Host
{
	// Frames that run after a finger lifts, the moment before the user does the next thing.
	const int SettleFrames = 6;
	const float FingerSpeed = 20;
	readonly Action<string> output;
	string lastGui = "";
	Vector2 touchAt = new Vector2(Screen.width / 2f, Screen.height / 2f);

	public Host(string scene, string language, Action<string> output)
	{
		this.output = output;
		Engine.Reset();
		Engine.Logged += output;
		if (!Scenes.All.ContainsKey(scene)) throw new ArgumentException($"no scene {scene}; scenes: {string.Join(", ", Scenes.All.Keys)}");
		Application.loadedLevel = Scenes.All.Keys.ToList().IndexOf(scene);
		Scenes.Common(language);
		Scenes.All[scene]();
		Engine.Load();
		Frames(1);
	}

	public void Run(string line)
	{
		var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		var rest = words.Skip(1).ToArray();
		switch (words[0])
		{
			case "tap": touchAt = Point(rest); Touch(TouchPhase.Began); Touch(TouchPhase.Ended); break;
			case "down": touchAt = Point(rest); Touch(TouchPhase.Began); break;
			case "move": Glide(rest.Length == 3 && rest[0] == "by" ? touchAt + new Vector2(Number(rest[1]), Number(rest[2])) : Point(rest)); break;
			case "up": Touch(TouchPhase.Ended); break;
			case "tilt": Engine.Tilt(new Vector3(Number(rest[0]), Number(rest[1]), Number(rest[2]))); break;
			case "key": Engine.keys.Add(Enum.Parse<KeyCode>(rest[0], true)); Frames(1); break;
			case "frames": Frames(int.Parse(rest[0])); break;
			case "show": Show(rest.Length > 0 ? string.Join(" ", rest) : null); break;
			default: output("commands: tap [NAME | X Y], down [NAME | X Y], move NAME | X Y | by DX DY, up, tilt X Y Z, key K, frames N, show [NAME]"); break;
		}
		var gui = string.Join(Environment.NewLine, Engine.gui.Select(g => "  " + g));
		if (gui != lastGui && gui != "") output("GUI:" + Environment.NewLine + gui);
		lastGui = gui;
	}

	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	// A point on the screen in pixels, y up: given, an object's place, or the screen's centre.
	Vector2 Point(string[] words)
	{
		if (words.Length == 2 && float.TryParse(words[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x))
			return new Vector2(x, Number(words[1]));
		if (words.Length == 0) return new Vector2(Screen.width / 2f, Screen.height / 2f);
		var target = GameObject.Find(words[0]) ?? throw new ArgumentException($"no object {words[0]}");
		return Camera.main.WorldToScreenPoint(target.transform.position);
	}

	// The finger moves as a finger does, at most FingerSpeed pixels a frame.
	void Glide(Vector2 to)
	{
		var from = touchAt;
		int steps = Math.Max(1, (int)Math.Ceiling(((Vector3)(to - from)).magnitude / FingerSpeed));
		for (int i = 1; i <= steps; i++)
		{
			touchAt = from + (to - from) * ((float)i / steps);
			Touch(TouchPhase.Moved);
		}
	}

	// One frame with the finger in this phase; a finger that lifts is gone after it.
	void Touch(TouchPhase phase)
	{
		Engine.touches.Clear();
		Engine.touches.Add(new Touch { position = touchAt, phase = phase });
		Frames(1);
		if (phase == TouchPhase.Ended) Frames(SettleFrames);
	}

	public void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame();
			Engine.keys.Clear();
			if (Engine.touches.Count > 0 && Engine.touches[0].phase == TouchPhase.Ended) Engine.touches.Clear();
			else if (Engine.touches.Count > 0) Engine.touches[0] = new Touch { position = touchAt, phase = TouchPhase.Stationary };
		}
	}

	void Show(string name)
	{
		var objects = name == null ? Engine.Live() : new List<GameObject> { GameObject.Find(name) ?? throw new ArgumentException($"no object {name}") };
		foreach (var g in objects)
		{
			var line = $"{g.name} {g.transform.position}";
			if (!g.activeInHierarchy) line += " inactive";
			if (g.transform.eulerAngles != Vector3.zero) line += $" rot {g.transform.eulerAngles}";
			var r = g.GetComponent<Renderer>();
			if (r != null)
			{
				var c = r.material.color;
				line += c.r == 1 && c.g == 1 && c.b == 1 ? $" alpha {c.a:0.00}" : $" colour {c}";
				if (!r.enabled) line += " hidden";
				if (r is SpriteRenderer s && s.sprite != null) line += $" sprite {s.sprite.name}";
			}
			var playing = string.Join(", ", g.GetComponents<AudioSource>().Where(a => a.isPlaying).Select(a => a.clip.name));
			if (playing != "") line += $" playing {playing}";
			output(line);
			if (name != null)
				foreach (var b in g.GetComponents<MonoBehaviour>())
					foreach (var f in b.GetType().GetFields().Where(f => f.DeclaringType == b.GetType()))
						output($"  {b.GetType().Name}.{f.Name} = {f.GetValue(b)}");
		}
		if (Engine.prefs.Count > 0) output("PlayerPrefs: " + string.Join(", ", Engine.prefs.Select(p => $"{p.Key}={p.Value}")));
	}
}
