// Starts a scene: dotnet run --project example -- SCENE [EN|FR], then reads commands, one a line.
using System;
using System.Linq;

// Only an argument naming a known scene starts the host, so the Host constructor's own scene check
// never fails from here.
if (args.Length == 0 || !Scenes.All.ContainsKey(args[0]))
{
	Console.WriteLine($"usage: dotnet run --project example -- SCENE [EN|FR]; scenes: {string.Join(", ", Scenes.All.Keys)}");
	return 1;
}
// A language argument is upper-cased, so "fr" works as "FR", and "EN" is used when none is given.
var host = new Host(args[0], args.Length > 1 ? args[1].ToUpperInvariant() : "EN", Console.WriteLine);
Console.WriteLine($"{args[0]} loaded. Commands: tap, down, move, up, tilt, key, frames, show; quit to leave.");
string line;
// The loop ends at the end of input or on a line reading quit.
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
	// Piped commands are echoed, so the output reads as a transcript.
	if (Console.IsInputRedirected) Console.WriteLine("> " + line);
	// Unknown names, bad numbers and missing words are printed and the loop goes on; any other
	// exception ends the program.
	try { host.Run(line); }
	catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException) { Console.WriteLine(e.Message); }
}
return 0;
