using System;
using System.Diagnostics;
using System.IO;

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

    public string Run(params string[] commands)
    {
        string script = Path.Combine(Folder, "script.txt");
        File.WriteAllLines(script, commands);
        var info = new ProcessStartInfo("dotnet")
        {
            WorkingDirectory = Folder,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Host.dll"));
        info.ArgumentList.Add("--prefs");
        info.ArgumentList.Add(Path.Combine(Folder, "prefs.txt"));
        info.ArgumentList.Add("--script");
        info.ArgumentList.Add(script);
        foreach (string option in options)
        {
            info.ArgumentList.Add(option);
        }
        using (Process process = Process.Start(info))
        {
            process.ErrorDataReceived += (sender, e) => { };
            process.BeginErrorReadLine();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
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
