// The host's part, which Unity plays on a phone: it loads Home, reads input lines (click, drag, wait,
// show) from standard input, feeds the pointer, steps frames and prints what happens.
using System;
using System.Globalization;
using System.Linq;
using Lean.Touch;
using UnityEngine;
using UnityEngine.EventSystems;

public static class Host
{
    /// <summary>Starts at Home, as the game does, or at the scene named by the first argument.</summary>
    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "Home");
        string line;
        while ((line = Console.ReadLine()) != null)
            Run(line);
    }

    /// <summary>A fresh player showing the named scene.</summary>
    public static void Start(string scene)
    {
        Runtime.Reset();
        Runtime.sceneLoader = Scenes.Layout;
        Runtime.LoadScene(scene);
    }

    public static void Run(string line)
    {
        var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
            return;
        Runtime.Print("> " + line.Trim());
        int names = words[0] == "drag" ? 2 : 1;
        var found = words[0] == "wait" ? null : words.Skip(1).Take(names).Select(Find).ToArray();
        if (words[0] == "wait")
            Wait(Number(words, 1));
        else if (found.Length < names)
            Runtime.Print("unknown input: " + line);
        else if (found.Contains(null))
            Runtime.Print("nothing active is named " + words[1 + Array.IndexOf(found, null)]);
        else if (words[0] == "click")
            Click(found[0]);
        else if (words[0] == "show")
            Show(found[0]);
        else if (words[0] == "drag")
            Drag(found[0], found[1], Number(words, 3));
        else
            Runtime.Print("unknown input: " + line);
    }

    static float Number(string[] words, int index) =>
        words.Length > index ? float.Parse(words[index], CultureInfo.InvariantCulture) : 0;

    /// <summary>The active object of that name, or else the active GameButton with that id.</summary>
    public static GameObject Find(string name) =>
        GameObject.Find(name) ?? Runtime.Active.FirstOrDefault(o => o.GetComponent<GameButton>()?.id == name);

    public static void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++)
            Runtime.Step();
    }

    /// <summary>A UI object's position is in screen pixels from the centre; a world object's goes through the camera.</summary>
    static Vector3 ScreenPoint(GameObject go) =>
        go.transform is RectTransform
            ? new Vector3(Screen.width / 2f + go.transform.position.x, Screen.height / 2f + go.transform.position.y)
            : Camera.main.WorldToScreenPoint(go.transform.position);

    /// <summary>Press on the object (OnMouseDown to the colliders under it), pointer click, release.</summary>
    public static void Click(GameObject go)
    {
        Input.mousePosition = ScreenPoint(go);
        Input.Press(true);
        var pressed = Runtime.Under(Input.mousePosition);
        pressed.ForEach(o => Runtime.Send(o, "OnMouseDown"));
        Runtime.Step();
        var handler = go.GetComponent<IPointerClickHandler>();
        if (handler != null)
            Runtime.Safely(() => handler.OnPointerClick(new PointerEventData { position = Input.mousePosition }));
        Input.Press(false);
        pressed.Where(o => o != null).ToList().ForEach(o => Runtime.Send(o, "OnMouseUp"));
        Runtime.Step();
    }

    /// <summary>Selects the object, moves the pointer onto the other over ten frames, holds it there, releases.</summary>
    public static void Drag(GameObject go, GameObject onto, float holdSeconds)
    {
        Input.mousePosition = ScreenPoint(go);
        Input.Press(true);
        Runtime.Send(go, "OnMouseDown");
        go.GetComponent<LeanSelectable>()?.Select();
        Runtime.Step();
        Vector3 from = Input.mousePosition, to = ScreenPoint(onto);
        int frames = 10 + (int)Math.Round(holdSeconds / Time.deltaTime);
        for (int i = 1; i <= frames; i++)
        {
            Input.mousePosition = Vector3.LerpUnclamped(from, to, Math.Min(i / 10f, 1));
            Runtime.Send(go, "OnMouseDrag");
            Runtime.Step();
        }
        Input.Press(false);
        Runtime.Send(go, "OnMouseUp");
        go.GetComponent<LeanSelectable>()?.Deselect();
        Runtime.Step();
    }

    public static void Show(GameObject go)
    {
        var t = go.transform;
        Runtime.Print(string.Format(CultureInfo.InvariantCulture, "{0}: active={1} pos={2} scale={3} angle={4:F1} sprite={5} anim={6}",
            go.name, go.activeInHierarchy, t.position, t.localScale, t.localEulerAngles.z,
            go.GetComponent<SpriteRenderer>()?.sprite?.name, go.GetComponent<Animator>()?.state));
    }
}
