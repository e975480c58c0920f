using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in holds one scene at a time, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays a level through the example's host, as a player would.</summary>
public abstract class SceneTest
{
    protected readonly StringWriter output = new StringWriter();

    protected readonly Host host;

    protected SceneTest() { host = new Host(output); }

    protected bool Run(params string[] lines)
    {
        bool running = true;
        foreach (var line in lines) running = host.Run(line);
        return running;
    }

    protected static GameObject Named(string name) => Host.Named(name);

    protected static T Get<T>(string name) where T : Component => Named(name).GetComponent<T>();
}
