// The host example: does only the engine's part of starting the game. It sets the Application folders,
// creates what the start scene holds (GameRoot and AppStart on their GameObjects) and runs frames.
// Usage: Host [streamingAssetsFolder] [persistentDataFolder] [seconds]
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;

class Program
{
    static void Main(string[] args)
    {
        string baseDir = AppContext.BaseDirectory;
        Application.streamingAssetsPath = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(baseDir, "StreamingAssets"));
        Application.persistentDataPath = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(baseDir, "persistent"));
        double seconds = args.Length > 2 ? double.Parse(args[2]) : 3;
        Directory.CreateDirectory(Application.persistentDataPath);

        new GameObject("GameRoot").AddComponent<GameRoot>();
        new GameObject("AppStart").AddComponent<AppStart>();

        const float frame = 1f / 60f;
        for (Stopwatch clock = Stopwatch.StartNew(); clock.Elapsed.TotalSeconds < seconds; )
        {
            EngineHost.Step(frame);
            Thread.Sleep(TimeSpan.FromSeconds(frame));
        }
    }
}
