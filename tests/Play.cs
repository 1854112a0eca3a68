using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one world per process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays a path through a scene as a user types it into the host, and keeps what it printed.
public class Play
{
	public readonly List<string> Output = new List<string>();
	public readonly Host Host;

	public Play(string scene, string language = "EN")
	{
		Host = new Host(scene, language, Output.Add);
	}

	public Play Run(params string[] commands)
	{
		foreach (var command in commands) Host.Run(command);
		return this;
	}

	public static T Script<T>(string name) => GameObject.Find(name).GetComponent<T>();
	public static Vector3 At(string name) => GameObject.Find(name).transform.position;
	public IEnumerable<string> Errors => Output.Where(line => line.StartsWith("ERROR"));
}
