// The host's part: the player's entry point, as Unity's player would start the game.
using System;
using System.IO;

namespace Example
{
	/// <summary>
	/// dotnet run --project example [-- INPUTFILE]: starts the game and runs the player's input
	/// lines, from the file or standard input, printing what each one shows.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
			GameHost.Start();
			string line;
			while (!GameHost.Ended && (line = input.ReadLine()) != null)
			{
				Console.Write(GameHost.Execute(line));
			}
			return 0;
		}
	}
}
