using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep their singletons in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads the game's scene as the start does, on an English phone unless a test says otherwise,
// and reads what the game and the phone's side write.
public abstract class SceneTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();
    protected GameScene scene;

    protected SceneTest()
    {
        Console.SetOut(output);
        Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
        PlayerPrefs.SetInt("pay_noad", 0);
        PlayerPrefs.SetInt("isorderCrash", 0);
    }

    protected string Output => output.ToString();

    protected void Load(bool isGuoNei = false)
    {
        scene = new GameScene(isGuoNei);
        MonoBehaviour.RunFrame();
    }

    protected void Unload()
    {
        scene.roots.ForEach(UnityEngine.Object.Destroy);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Unload();
    }
}
