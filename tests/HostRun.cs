using System;
using System.Diagnostics;
using System.IO;

// Starts the built host as its own process with a command script and a PlayerPrefs file in a fresh folder,
// and returns what it printed.
public class HostRun
{
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

    public HostRun()
    {
        Directory.CreateDirectory(Folder);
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
        using (Process process = Process.Start(info))
        {
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }
}
