using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

/// <summary>Runs the example (the game as its start command runs it) in a child process with typed
/// commands and a prefs file the test makes.</summary>
public class GameRun
{
	public string Out, Err;
	public Dictionary<string, string> Prefs = new Dictionary<string, string>();

	/// <summary>Prefs of a returning player past every tutorial, at the logo.</summary>
	public static Dictionary<string, object> Player(params (string, object)[] more)
	{
		Dictionary<string, object> prefs = new Dictionary<string, object> {
			["UserName"] = "Taro", ["IsFirstOpenGame"] = 1, ["IsFirstAppearTutorial"] = 1,
			["IsFirstAppearTutorial1"] = 1, ["IsFirstAppearTutorial3"] = 1, ["OrderPopup"] = 10
		};
		foreach ((string key, object value) in more) prefs[key] = value;
		return prefs;
	}

	/// <summary>Prefs that put the last save the given seconds in the past.</summary>
	public static (string, object)[] Away(double seconds)
	{
		DateTime t = DateTime.Now.AddSeconds(-seconds);
		return new (string, object)[] { ("year", t.Year), ("month", t.Month), ("day", t.Day), ("hour", t.Hour), ("minute", t.Minute), ("second", t.Second) };
	}

	/// <summary>Starts the game, taps the logo and waits for play.</summary>
	public const string Play = "wait 0.2\nclick GamePlay TapGame\nwait 0.5\n";

	public static void WritePrefs(string file, Dictionary<string, object> prefs)
	{
		File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + (p.Value is int ? "int" : p.Value is float ? "float" : "string") + "\t" + p.Value));
	}

	public static GameRun Start(string commands, Dictionary<string, object> prefs = null, string scene = "Title", string prefsFile = null)
	{
		bool own = prefsFile == null;
		prefsFile = prefsFile ?? Path.GetTempFileName();
		if (prefs != null) {
			WritePrefs(prefsFile, prefs);
		} else if (new FileInfo(prefsFile).Length == 0) {
			File.Delete(prefsFile);
		}
		ProcessStartInfo info = new ProcessStartInfo("dotnet") {
			RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
			StandardOutputEncoding = Encoding.UTF8, StandardInputEncoding = new UTF8Encoding(false)
		};
		info.ArgumentList.Add(typeof(GameScenes).Assembly.Location);
		info.ArgumentList.Add(scene);
		info.ArgumentList.Add(prefsFile);
		using (Process p = Process.Start(info)) {
			var err = p.StandardError.ReadToEndAsync();
			p.StandardInput.Write(commands.Replace("\r", string.Empty));
			p.StandardInput.Close();
			GameRun run = new GameRun { Out = p.StandardOutput.ReadToEnd() };
			p.WaitForExit();
			run.Err = err.Result;
			if (File.Exists(prefsFile)) {
				foreach (string line in File.ReadAllLines(prefsFile)) {
					string[] parts = line.Split('\t');
					run.Prefs[parts[0]] = parts[2];
				}
				if (own) File.Delete(prefsFile);
			}
			return run;
		}
	}

	/// <summary>The lines `show` printed for an object, in order.</summary>
	public string[] Lines(string name) { return Out.Split('\n').Where(l => l.StartsWith(name + ": ")).Select(l => l.Substring(name.Length + 2).TrimEnd('\r')).ToArray(); }

	/// <summary>The texts shown for an object, by `show` or `show <object>`.</summary>
	public string[] Texts(string name)
	{
		return Lines(name).Select(l => !l.StartsWith("active ") ? l : l.Contains(", text ") ? l.Split(", text ")[1] : null).Where(t => t != null).ToArray();
	}

	public string Text(string name) { return Texts(name).LastOrDefault(); }

	/// <summary>Whether the object was active and shown at each `show <object>`.</summary>
	public bool[] Active(string name)
	{
		return Lines(name).Where(l => l.StartsWith("active ")).Select(l => l.StartsWith("active True") && !l.Contains(", hidden")).ToArray();
	}

	/// <summary>Taps the enemy n times, 0.15 s apart.</summary>
	public static string Taps(int n) { return string.Concat(Enumerable.Repeat("click GamePlay TapGameDirection\nwait 0.15\n", n)); }
}
