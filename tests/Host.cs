using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

static class Host
{
	// Runs the example program on the commands, as a user types them, and gives what it wrote
	// a frame an entry, each starting with "level L timeScale T"; entry 0 is what came before.
	public static string[] Run(string commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "example.dll") + "\"")
		{ RedirectStandardInput = true, RedirectStandardOutput = true };
		using Process program = Process.Start(start);
		program.StandardInput.Write(commands);
		program.StandardInput.Close();
		string output = program.StandardOutput.ReadToEnd();
		program.WaitForExit();
		return Regex.Split(output, @"^frame \d+ ", RegexOptions.Multiline);
	}
}
