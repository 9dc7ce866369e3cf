using System;
using System.Globalization;
using UnityEngine;

// Starts the game from its startup scene, then reads one command a line:
//   wait S | click NAME [NUMBER] | key NAME | drive
// and prints a status line after each. It ends with its input or when the game quits.
Scenes.Start();
Console.WriteLine(Scenes.Status());
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0 || words[0].StartsWith("#")) continue;
	switch (words[0])
	{
		case "wait": Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
		case "click":
			string refusal = Scenes.Refusal(words[1]);
			if (refusal != null) { Console.WriteLine(refusal); continue; }
			try
			{
				if (words.Length > 2) Scenes.Click(words[1], int.Parse(words[2]));
				else Scenes.Click(words[1]);
			}
			catch (ArgumentException e) { Console.WriteLine(e.Message); continue; }
			Engine.Frame();
			break;
		case "key": Engine.PressKey(Enum.Parse<KeyCode>(words[1])); break;
		case "drive":
			if (!levelCompleteTrigger.Instance) { Console.WriteLine("no train to drive here"); continue; }
			Scenes.Drive();
			Engine.Frame();
			break;
		default: Console.WriteLine("unknown command: " + line); continue;
	}
	Console.WriteLine(Scenes.Status());
}
