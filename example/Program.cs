// Plays the engine's part: builds the scene, then reads commands from standard input, one a line,
// and runs frames for each: "tap X Y" (from the top left), "key escape" and "wait S" (seconds).
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
	//This is how long the frame of a tap or a key takes.
	const float frameTime = 0.02f;

	static void Main()
	{
		Scene.Build(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Zenvafen"));
		Engine.Frame(frameTime);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			switch (words[0])
			{
				case "tap":
					Engine.Press(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
					Engine.Frame(frameTime);
					break;
				case "key":
					Engine.Key(Enum.Parse<KeyCode>(words[1], true));
					Engine.Frame(frameTime);
					break;
				case "wait":
					Engine.Frame(float.Parse(words[1], CultureInfo.InvariantCulture));
					break;
			}
		}
	}
}
