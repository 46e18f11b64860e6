using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: plays the host's part. It loads level 0, then reads one command a line from standard
/// input and, after each, prints the on-screen controls of the last frame (the log is printed as it
/// is written). End of input ends it.
///   wait S | key NAME S | click TEXT | click X Y | point X Y | look DX DY | type TEXT | quit
/// </summary>
public static class Program
{
	public static void Main()
	{
		Levels.Register();
		Host.LoadLevel(0);
		Host.Frame();
		string line;
		while (!Host.Quitting && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			Console.WriteLine("> " + line);
			string rest = line.Substring(words[0].Length).Trim();
			switch (words[0])
			{
				case "wait": Host.Run(Number(words[1])); break;
				case "key": Host.Key(string.Join(" ", words.Skip(1).Take(words.Length - 2)), Number(words[words.Length - 1])); break;
				case "click":
					if (words.Length == 3 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)) Host.Click(x, Number(words[2]));
					else if (!Host.Click(rest)) Console.WriteLine("no control: " + rest);
					break;
				case "point": Host.Point(Number(words[1]), Number(words[2])); break;
				case "look": Host.Look(Number(words[1]), Number(words[2])); break;
				case "type": Host.Type(rest.Replace("\\b", "\b")); break;
				case "quit": return;
				default: Console.WriteLine("unknown command: " + words[0]); continue;
			}
			Console.WriteLine("level " + Host.Level);
			foreach (GUIControl c in Host.Controls.Where(c => c.Kind != "Texture" && Host.OnScreen(c) && (c.Value != null || !string.IsNullOrEmpty(c.Text))))
			{
				Console.WriteLine("  " + c);
			}
		}
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }
}
