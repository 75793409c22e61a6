// The start: opens the start screen, then runs one typed command a line until quit, the end of the
// input, or Application.Quit.
using System;

public static class Program
{
	public static int Main()
	{
		Host host = new Host();
		Console.WriteLine(host.Show());
		string line;
		while (!host.Quit && (line = Console.ReadLine()) != null)
		{
			bool goOn;
			try { goOn = host.Execute(line); }
			catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
			{
				Console.WriteLine(e.Message);
				continue;
			}
			Console.WriteLine(host.Show());
			if (!goOn) break;
		}
		return 0;
	}
}
