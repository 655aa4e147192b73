// The host's part, as Unity's player would do it: registers the build's scenes, loads scene 0,
// prints the screen once, then reads commands from standard input (see README.md).
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        var host = new Host(Console.WriteLine);
        host.Start();
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
            if (!host.Execute(line)) break;
        PlayerPrefs.Save();
    }
}
