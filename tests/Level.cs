// Drives the level that example/ builds, through the stand-in's host side, as the program joins the scripts.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets a fresh level. The constructor clears Host, seeds Random with 7 so random spawns
/// and picks repeat, routes console output into output for Count, builds the level and runs one
/// frame, so every test starts one frame in.
/// </summary>
public abstract class LevelTest : IDisposable
{
    /// <summary>
    /// Saved so Dispose can restore the console after output has captured it.
    /// </summary>
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter output = new StringWriter();

    protected LevelTest()
    {
        Host.Clear();
        UnityEngine.Random.InitState(7);
        Console.SetOut(output);
        Level.Build();
        Host.Frame();
    }

    public void Dispose() => Console.SetOut(console);

    protected static GameObject Find(string name) => Host.Find(name);
    protected static T Get<T>(string name) where T : class => Host.Find(name).GetComponent<T>();
    protected static void Touch(string a, string b) => Host.Touch(Find(a), Find(b));

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Host.Frame();
    }

    /// <summary>
    /// Replaces the held keys before running one frame; with no keys it releases them all.
    /// </summary>
    protected static void Hold(params KeyCode[] keys)
    {
        Host.Hold(keys);
        Host.Frame();
    }

    /// <summary>Holds Space with this weapon key for one frame, so one shot leaves the fire point.</summary>
    protected static void Fire(KeyCode weapon = KeyCode.A)
    {
        Hold(weapon, KeyCode.Space);
        // Releases the keys without running a frame, so a held Space cannot fire again on the next
        // frame.
        Host.Hold();
    }

    /// <summary>
    /// Compares x and y to two decimal places and ignores z.
    /// </summary>
    protected static void At(float x, float y, Vector3 actual)
    {
        Assert.Equal(x, actual.x, 2);
        Assert.Equal(y, actual.y, 2);
    }

    /// <summary>
    /// The distance is |dx| + |dy|, and it must be at most 0.2.
    /// </summary>
    protected static void Near(string a, string b)
    {
        var d = Find(a).transform.position - Find(b).transform.position;
        Assert.InRange(System.Math.Abs(d.x) + System.Math.Abs(d.y), 0, 0.2f);
    }

    /// <summary>
    /// Counts the whole lines equal to line among everything written since the constructor.
    /// </summary>
    protected int Count(string line) => output.ToString().Split(Environment.NewLine).Count(l => l == line);
}
