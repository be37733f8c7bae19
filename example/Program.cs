// The example host: it stands in for Unity, building the scene, running the frame loop and
// turning typed commands into touches.
using System;
using UnityEngine;

/// <summary>
/// Starts the game, then runs one command a line from standard input until quit or its end.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		Console.Write (Host.Start ());
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null && line.Trim () != "quit") {
			if (Console.IsInputRedirected)
				Console.WriteLine ("> " + line);
			Console.Write (Host.Do (line));
		}
	}
}
