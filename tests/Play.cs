using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs player/ as a new process (the game keeps static state) in a folder of its own, where its
// PlayerPrefs.txt lives
public class Play
{
    /// <summary>
    /// One folder per Play; every Run of it shares the same saved prefs.
    /// </summary>
    public readonly string Folder = Directory.CreateTempSubdirectory("drift").FullName;
    // The machine's locale, whose culture the game follows as on a device
    public string Locale = "C.UTF-8";

    public Play(params string[] prefs)
    {
        File.WriteAllLines(Path.Combine(Folder, "PlayerPrefs.txt"), prefs);
    }

    public string Run(params string[] commands)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "player.dll"))
        {
            WorkingDirectory = Folder,
            RedirectStandardInput = true,
            RedirectStandardOutput = true
        };
        // On Linux, .NET takes the process culture from LC_ALL.
        start.Environment["LC_ALL"] = Locale;
        using var player = Process.Start(start);
        player.StandardInput.Write(string.Join("\n", commands) + "\n");
        // Closing input ends the player's read loop; without it ReadToEnd would wait forever.
        player.StandardInput.Close();
        // Reading everything before WaitForExit keeps a full output pipe from blocking the child.
        string output = player.StandardOutput.ReadToEnd();
        player.WaitForExit();
        return output;
    }

    // What the game saved, by key
    public Dictionary<string, string> Prefs()
    {
        // Each line is key=value. Anything after a second "=" is dropped, and a repeated key makes
        // ToDictionary throw.
        return File.ReadAllLines(Path.Combine(Folder, "PlayerPrefs.txt")).Select(l => l.Split('='))
            .ToDictionary(p => p[0], p => p[1]);
    }
}
