using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

// Starts the built host as its own process with a command script and a PlayerPrefs file in a fresh folder,
// and returns what it printed.
public class HostRun
{
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    readonly string[] options;

    // options: the host's start options, e.g. "--android", "--scene", "MainScene", "--seed", "3".
    public HostRun(params string[] options)
    {
        this.options = options;
        Directory.CreateDirectory(Folder);
    }

    // A player past the first launch (its grants given, its first level left): the next start opens the map.
    public static HostRun Returning(params string[] options)
    {
        var host = new HostRun(options);
        host.Run("wait 4", "quit");
        return host;
    }

    // Sets a PlayerPrefs key (an int or a string) before the next run, as the game's own progress would have (e.g. gold).
    public HostRun Pref(string key, object value)
    {
        File.AppendAllText(Path.Combine(Folder, "prefs.txt"), (value is int ? "i\t" : "s\t") + key + "\t" + value + "\n");
        return this;
    }

    // The tap on a map button (wired to MapBtn.SelectLevel by the missing prefab), and on the start panel's Start.
    public static string SelectLevel(int level)
    {
        return "call MapController/MapScrollView/MapBtnParObj(Clone)/" + level + " SelectLevel";
    }

    public const string StartLevel = "click Canvas/PlayPanel/bg/StartButton";

    // Level 1 opens with its guide, which holds the board and the pause until it is skipped.
    public const string SkipGuide = "call Guide/GuideUI(Clone) SkipGuid";

    // A player who tries every swap of the board's neighbours once, row by row and column by column (cell (r, c) at
    // world point (c * 0.76, r * 0.76), up to 9 x 9); swaps that make no run go back and cost no move.
    public static readonly string[] Sweep = Enumerable.Range(0, 2 * 9 * 8).SelectMany(i =>
    {
        int line = i % 72 / 8, step = i % 8;
        int[] cells = i < 72 ? new[] { step, line, step + 1, line } : new[] { line, step, line, step + 1 };
        return new[] { "drag " + string.Join(" ", cells.Select(n => (n * 0.76).ToString(System.Globalization.CultureInfo.InvariantCulture))), "wait 0.6" };
    }).ToArray();

    public string Run(params string[] commands)
    {
        string script = Path.Combine(Folder, "script.txt");
        File.WriteAllLines(script, commands);
        using (Process process = Process.Start(StartInfo(true)))
        {
            process.ErrorDataReceived += (sender, e) => { };
            process.BeginErrorReadLine();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }

    // The host reading its commands as they are sent, so a test can look at the screen before its next move.
    public Session Start()
    {
        return new Session(Process.Start(StartInfo(false)));
    }

    public sealed class Session : IDisposable
    {
        readonly Process process;

        public Session(Process process)
        {
            this.process = process;
            process.ErrorDataReceived += (sender, e) => { };
            process.BeginErrorReadLine();
        }

        // Sends the commands and returns what the host printed for them.
        public string Send(params string[] commands)
        {
            foreach (string command in commands) process.StandardInput.WriteLine(command);
            process.StandardInput.WriteLine("wait 0");
            var output = new System.Text.StringBuilder();
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null && line != "> wait 0") output.AppendLine(line);
            return output.ToString();
        }

        // Plays the board by sweeps (up to three) until the object at path is active; false if it never was.
        public bool SweepUntil(string path)
        {
            for (int i = 0; i < 3 * Sweep.Length; i += 2)
            {
                if (Send(Sweep[i % Sweep.Length], Sweep[i % Sweep.Length + 1], "call " + path + " Active").Contains("host: no method")) return true;
            }
            return false;
        }

        public void Dispose()
        {
            process.StandardInput.Close();
            process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            process.Dispose();
        }
    }

    ProcessStartInfo StartInfo(bool script)
    {
        var info = new ProcessStartInfo("dotnet")
        {
            WorkingDirectory = Folder,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            RedirectStandardInput = !script,
        };
        info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Host.dll"));
        info.ArgumentList.Add("--prefs");
        info.ArgumentList.Add(Path.Combine(Folder, "prefs.txt"));
        if (script)
        {
            info.ArgumentList.Add("--script");
            info.ArgumentList.Add(Path.Combine(Folder, "script.txt"));
        }
        foreach (string option in options)
        {
            info.ArgumentList.Add(option);
        }
        return info;
    }

    // What the host printed from the command line `from` (e.g. "> screen", the first after `after` if given)
    // up to the next command line `to` (or the end).
    public static string Section(string output, string from, string to = null, string after = null)
    {
        int start = after == null ? 0 : output.IndexOf(after);
        start = start < 0 ? -1 : output.IndexOf(from, start);
        if (start < 0) throw new ArgumentException("no " + from + " in the output");
        int end = to == null ? -1 : output.IndexOf(to, start + from.Length);
        return end < 0 ? output.Substring(start) : output.Substring(start, end - start);
    }
}
