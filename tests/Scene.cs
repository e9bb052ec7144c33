using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from empty PlayerPrefs, a score of 0 and a freshly loaded level of the example host.</summary>
public abstract class Scene : System.IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = System.Console.Out;

    protected Scene(int level)
    {
        System.Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        GameManager.score = 0;
        Levels.Start();
        if (level != 0) Player.LoadLevel(level);
    }

    protected string Printed => output.ToString();

    /// <summary>Host commands, as a user types them.</summary>
    protected static void Run(params string[] lines) => lines.ToList().ForEach(Program.Run);

    protected static Drawn Drawn(string call, string what) => Player.Drawings.FirstOrDefault(d => d.Call == call && d.What == what);

    public void Dispose() => System.Console.SetOut(console);
}
