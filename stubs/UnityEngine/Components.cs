// Stand-in for the Unity engine's built-in components and services: sprites and their renderer,
// Animator (prints what it plays), ParticleSystem, 2D box colliders, Camera, Resources (loaded from the
// Resources folder beside the build), UI Image and Text, UnityEvent, pointer events and scene loading.
// No renderer, no audio, no real physics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class Texture2D : Object { }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public int sortingOrder;
        /// <summary>
        /// A field here, unlike Unity's color property, so color.a can be set in place.
        /// </summary>
        public Color color = Color.white;
    }

    public class Animator : Behaviour
    {
        /// <summary>The state last played, which the host shows.</summary>
        public string state;

        public void Play(string stateName)
        {
            state = stateName;
            Runtime.Print("anim " + name + ": " + stateName);
        }
    }

    public class ParticleSystem : Component
    {
        /// <summary>
        /// A writable field here that Play and Stop only flip, emitting nothing, unlike Unity,
        /// whose isPlaying is read-only.
        /// </summary>
        public bool isPlaying;

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Rigidbody2D : Component
    {
        public bool isKinematic;
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        internal virtual Vector2 extent => new Vector2(1, 1);

        (Vector3 min, Vector3 max) Box()
        {
            var s = transform.lossyScale;
            var center = transform.position + new Vector3(offset.x * s.x, offset.y * s.y);
            var half = new Vector3(Math.Abs(extent.x * s.x) / 2, Math.Abs(extent.y * s.y) / 2);
            return (center - half, center + half);
        }

        internal bool Contains(Vector3 p)
        {
            var (min, max) = Box();
            return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y;
        }

        internal bool Overlaps(Collider2D other)
        {
            var (a0, a1) = Box();
            var (b0, b1) = other.Box();
            return a0.x <= b1.x && b0.x <= a1.x && a0.y <= b1.y && b0.y <= a1.y;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal override Vector2 extent => size;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        float unit => 2 * orthographicSize / Screen.height;

        public Vector3 ScreenToWorldPoint(Vector3 p) =>
            new Vector3(transform.position.x + (p.x - Screen.width / 2f) * unit, transform.position.y + (p.y - Screen.height / 2f) * unit, p.z);

        public Vector3 WorldToScreenPoint(Vector3 p) =>
            new Vector3(Screen.width / 2f + (p.x - transform.position.x) / unit, Screen.height / 2f + (p.y - transform.position.y) / unit, p.z);
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object => Load(path) as T;

        /// <summary>A .prefab file gives an empty prefab, a .png file a sprite named after the file; a missing path gives null.</summary>
        public static Object Load(string path)
        {
            if (loaded.TryGetValue(path, out var asset))
                return asset;
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            var name = Path.GetFileName(path);
            if (name.Length > 0 && File.Exists(file + ".prefab"))
                asset = Runtime.Prefab(new GameObject(name));
            else if (name.Length > 0 && File.Exists(file + ".png"))
                asset = new Sprite { name = name };
            return loaded[path] = asset;
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public bool preserveAspect;
    }

    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        readonly List<Action> calls = new List<Action>();

        public void AddListener(Action call) => calls.Add(call);

        public void Invoke()
        {
            foreach (var call in calls.ToList())
                call();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Loads at the end of the frame, as Unity does.</summary>
        public static void LoadScene(string sceneName) => Runtime.Request(sceneName);
    }
}
