// Stand-in for the Loom threading helper: runs work on a background task (the plug-in is not available here).
using System;
using System.Threading.Tasks;
using UnityEngine;

public class Loom
{
    // Nothing to set up: no main-thread queue is used by the game.
    public static void Initialize() { }

    public static void RunAsync(Action action)
    {
        Task.Run(() =>
        {
            try { action(); }
            catch (Exception e) { Debug.LogError("Loom.RunAsync: " + e); }
        });
    }
}
