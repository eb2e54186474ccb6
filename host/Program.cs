using System;
using System.IO;

/// <summary>
/// dotnet run --project host -- [--width W --height H] [--scores URL] [SCENE]: builds SCENE (Menu by
/// default), then reads one command a line from standard input until quit, its end, or the game quits.
/// The saved preferences (scores, names, language) are kept between runs in Game.prefs.json in the user's
/// configuration folder.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		int width = 1024, height = 768;
		string scene = "Menu", scores = null;
		for (int i = 0; i < args.Length; i++)
		{
			switch (args[i])
			{
				case "--width": width = int.Parse(args[++i]); break;
				case "--height": height = int.Parse(args[++i]); break;
				case "--scores": scores = args[++i]; break;
				default: scene = args[i]; break;
			}
		}
		GameHost host = new GameHost(Console.Out, width, height, scores,
			Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Game.prefs.json"));
		host.Start(scene);
		string line;
		while (!host.Finished && (line = Console.ReadLine()) != null)
			host.Execute(line);
		return 0;
	}
}
