using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's scenes from input lines; the game's state is static, so tests run one at a time.</summary>
static class Game
{
    public static void Start(string scene, params string[] lines)
    {
        Runtime.output = null;
        Savegam.reset();
        Host.Start(scene);
        Host.Wait(0.1f);
        Play(lines);
    }

    public static void Play(params string[] lines)
    {
        foreach (var line in lines)
            Host.Run(line);
    }

    public static T Manager<T>() => GameObject.Find("SceneManager").GetComponent<T>();
    public static GameObject Get(string name) => Host.Find(name);
    public static Sprite Sprite(GameObject go) => go.GetComponent<SpriteRenderer>().sprite;
    public static int Count(string line) => Runtime.log.Count(l => l == line);
    public static bool Logged(string line) => Runtime.log.Contains(line);
}

/// <summary>Lays out a part as a scene would, for parts that no scene of the example carries.</summary>
static class Part
{
    public static void Layout(System.Action build)
    {
        Runtime.output = null;
        Runtime.Reset();
        Runtime.sceneLoader = _ =>
        {
            new GameObject("Main Camera", typeof(Camera)).tag = "MainCamera";
            build();
        };
        Runtime.LoadScene("part");
    }

    /// <summary>The value read after each frame for the given time.</summary>
    public static System.Collections.Generic.List<float> Sample(float seconds, System.Func<float> read)
    {
        var values = new System.Collections.Generic.List<float>();
        for (int i = 0; i < System.Math.Round(seconds / Time.deltaTime); i++)
        {
            Runtime.Step();
            values.Add(read());
        }
        return values;
    }

    public static GameObject Obj(string name, float x, float y, params System.Type[] types)
    {
        var go = new GameObject(name, types);
        go.transform.localPosition = new Vector3(x, y);
        return go;
    }
}
