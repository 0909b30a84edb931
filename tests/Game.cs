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
