// Runs the start (example/) as a player would: commands on its standard input, in a process of its own
// with its own PlayerPrefs file, and returns what it printed.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

static class Game
{
	// Each command is a string, or an array of them.
	public static string Play(params object[] commands) { return PlayWith(Path.GetTempFileName(), commands); }

	public static string PlayWith(string prefs, params object[] commands)
	{
		var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true };
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "example.dll"));
		start.ArgumentList.Add(prefs);
		using var process = Process.Start(start);
		var lines = commands.SelectMany(c => c as string[] ?? new[] { (string)c });
		process.StandardInput.Write(string.Join("\n", lines) + "\n");
		process.StandardInput.Close();
		var output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		Assert.DoesNotContain("Exception", output);
		Assert.DoesNotContain("error:", output);
		return output;
	}

	public static string[] Times(int count, string command) { return Enumerable.Repeat(command, count).ToArray(); }

	// What the last "show OBJECT" printed of that object, or "" when it was gone.
	public static string Shown(string output, string name)
	{
		var shown = output.Substring(output.LastIndexOf("> show " + name + "\n", StringComparison.Ordinal));
		var line = shown.Split('\n').Skip(1).TakeWhile(l => !l.StartsWith("> ")).FirstOrDefault(l => l.StartsWith(name + " tag="));
		return line ?? "";
	}

	public static float X(string shown) { return float.Parse(Regex.Match(shown, @"pos=\((-?[\d.]+)").Groups[1].Value); }

	public static int Count(string output, string text) { return Regex.Matches(output, Regex.Escape(text)).Count; }

	// What was printed after the last echo of that command.
	public static string After(string output, string command)
	{
		return output.Substring(output.LastIndexOf("> " + command + "\n", StringComparison.Ordinal));
	}

	// What was printed before the first (or nth) echo of that command.
	public static string Until(string output, string command, int nth = 1)
	{
		var at = -1;
		for (int i = 0; i < nth; i++) at = output.IndexOf("> " + command + "\n", at + 1, StringComparison.Ordinal);
		return output.Substring(0, at);
	}
}
