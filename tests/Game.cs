// Starts a scene through the host's scene table on a fresh data folder, and presses buttons
// through the host's own dispatcher. The engine is one per process, so tests run one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Game
{
    public readonly List<string> Lines = new List<string>();
    public readonly string Dir;
    public Host Host;

    /// <summary>A fresh data folder; write files into it before Start.</summary>
    public Game(string playerJson = null)
    {
        Dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Dir);
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", Dir);
        if (playerJson != null) File.WriteAllText(Path.Combine(Dir, "Player.json"), playerJson);
    }

    public Game Start(int scene = 0)
    {
        Engine.Reset();
        Host = new Host(Lines.Add);
        Host.Start(scene);
        return this;
    }

    /// <summary>Runs host commands and returns what they printed.</summary>
    public string Run(params string[] commands)
    {
        Lines.Clear();
        foreach (string c in commands) Host.Execute(c);
        return string.Join("\n", Lines);
    }

    public T Script<T>() where T : Component { return Engine.Objects.SelectMany(g => g.GetComponents<T>()).FirstOrDefault(); }
    public GameObject Object(string name) { return Engine.Objects.FirstOrDefault(g => g.name == name); }
    public string SavedJson { get { return File.ReadAllText(Path.Combine(Dir, "Player.json")); } }
    public JsonElement Saved { get { return JsonDocument.Parse(SavedJson).RootElement; } }
}
