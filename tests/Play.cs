/*
 * Base for the test classes here. It records the starting static values of Variables and RunTime
 * once. Each test's constructor then registers scenes, resets the engine, puts those values back,
 * points the save path at a per-test temp folder and seeds Random with 7. Restart can be called
 * mid-test to act like a new process reading the same saves, and Dispose deletes the folder. The
 * helpers turn world positions into screen taps and drags through the main camera, and read the
 * engine log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh game: an empty scene, game time 0, the static values as a new
/// process has them, its own save folder and a seeded Random.
/// </summary>
public abstract class Play : IDisposable
{
    /// <summary>
    /// Captured when the class is first used, before any test writes these statics, and Restart
    /// copies them back; all tests share the statics, which is why parallel runs are turned off.
    /// </summary>
    static readonly Dictionary<FieldInfo, object> defaults = typeof(Variables).GetFields().Concat(typeof(RunTime).GetFields())
        .ToDictionary(f => f, f => f.GetValue(null));

    protected readonly string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

    protected Play()
    {
        Scenes.Register();
        Engine.Reset();
        Restart();
        UnityEngine.Random.InitState(7);
    }

    public void Dispose()
    {
        if (Directory.Exists(folder)) Directory.Delete(folder, true);
    }

    /// <summary>The static values of a new process, reading the same save folder.</summary>
    protected void Restart()
    {
        foreach (KeyValuePair<FieldInfo, object> field in defaults) field.Key.SetValue(null, field.Value);
        // The first call sets the path to this test's folder; a later call appends ".", which
        // changes the string but still names the same directory.
        Application.persistentDataPath = Application.persistentDataPath.StartsWith(folder) ? Path.Combine(Application.persistentDataPath, ".") : folder;
    }

    protected static void Load(int scene) { Host.Load(scene); }

    protected static int Level { get { return Application.loadedLevel; } }

    protected static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

    protected static GameObject[] Tagged(string tag) { return GameObject.FindGameObjectsWithTag(tag); }

    protected static CardStats Stats(GameObject card) { return card.GetComponent<CardStats>(); }

    protected static Vector3 OnScreen(GameObject go) { return Camera.main.WorldToScreenPoint(go.transform.position); }

    protected static void TapOn(GameObject go)
    {
        Vector3 p = OnScreen(go);
        Host.Tap(p.x, p.y);
    }

    protected static void DragOnto(GameObject from, Vector3 to)
    {
        Vector3 p = OnScreen(from);
        Host.Drag(p.x, p.y, to.x, to.y);
    }

    protected static string Saved(string key) { return PlayerPrefs.GetString(key); }

    protected static int Count(string line) { return Engine.log.Count(l => l == line); }

    protected static void NoExceptions() { Assert.DoesNotContain(Engine.log, l => l.StartsWith("exception:")); }
}
