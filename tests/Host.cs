using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

// Plays typed commands through the host, as a player would, in a process of its own.
static class Host
{
    // From the intro to the menu, with AdColony configured on the way.
    public static readonly string[] Intro = { "enter trigger aicar8", "wait 2.6", "tap taptoplay" };

    public static string[] Repeat(string command, int times)
    {
        return Enumerable.Repeat(command, times).ToArray();
    }

    // Each command is a string, or an array of them.
    public static string Play(string scene, params object[] commands)
    {
        IEnumerable<string> lines = commands.SelectMany(command => command as string[] ?? new[] { (string)command });
        ProcessStartInfo start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Play.dll"));
        start.ArgumentList.Add(scene);
        using (Process host = Process.Start(start))
        {
            host.StandardInput.Write(string.Join("\n", lines) + "\n");
            host.StandardInput.Close();
            string output = host.StandardOutput.ReadToEnd();
            host.WaitForExit();
            return output;
        }
    }

    // The trimmed lines printed after each time the command was given.
    public static string[][] After(string output, string command)
    {
        return output.Split("\n> ")
            .Select(part => part.Split('\n').Select(line => line.Trim()).ToArray())
            .Where(lines => lines[0] == command)
            .Select(lines => lines.Skip(1).ToArray())
            .ToArray();
    }

    public static string[] Last(string output, string command)
    {
        return After(output, command).Last();
    }
}
