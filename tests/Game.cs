// Runs the start (example/) as the player would: commands on its standard input, in a process of its
// own with its own PlayerPrefs file, and returns what it printed.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

static class Game
{
	public static string Play(params string[] commands) { return PlayWith(Path.GetTempFileName(), commands); }

	public static string PlayWith(string prefs, params string[] commands)
	{
		var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true };
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "example.dll"));
		start.ArgumentList.Add(prefs);
		using var process = Process.Start(start);
		process.StandardInput.Write(string.Join("\n", commands) + "\n");
		process.StandardInput.Close();
		var output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		Assert.DoesNotContain("Exception", output);
		return output;
	}

	// What the last "show OBJECT" printed of that object.
	public static string Shown(string output, string name)
	{
		return output.Split('\n').Last(l => l.StartsWith(name + " tag="));
	}

	// What was printed after the last echo of that command.
	public static string After(string output, string command)
	{
		return output.Substring(output.LastIndexOf("> " + command + "\n", StringComparison.Ordinal));
	}
}
