// Plain stand-in of the game's online high-score web service (a game server, not rebuilt),
// for use on this machine only. Usage: dotnet run --project stubs/ScoreServer -- PORT KEY
using System;
using System.Threading;

namespace ScoreServer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int port;
			if (args.Length < 2 || !int.TryParse(args[0], out port) || port < 1 || port > 65535)
			{
				Console.Error.WriteLine("usage: ScoreServer PORT KEY");
				return 2;
			}
			ScoreService service = new ScoreService(port, args[1]);
			service.Start();
			Console.WriteLine("ScoreServer listening on http://127.0.0.1:" + port + "/");
			ManualResetEvent done = new ManualResetEvent(false);
			Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
			done.WaitOne(); // serve until Ctrl+C (or killed)
			service.Stop();
			return 0;
		}
	}
}
