// Working replacement for the RTools toolkit's scene and button parts, written from the game's calls:
// Scene (a screen's controller on its "SceneManager" object), GameButton, SceneSwitchR and Resound
// (which prints what it plays, as there is no audio).
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class Scene : MonoBehaviour
{
    public virtual void HandleClick(string id, string value) { }

    /// <summary>"item:Dress/Top_3" calls HandleClick("item", "Dress/Top_3").</summary>
    public void Click(string id)
    {
        int colon = id.IndexOf(':');
        HandleClick(colon < 0 ? id : id.Substring(0, colon), colon < 0 ? string.Empty : id.Substring(colon + 1));
    }
}

public class GameButton : MonoBehaviour, IPointerClickHandler
{
    public string id;
    /// <summary>What the Inspector wires to the button.</summary>
    public UnityEvent onClick = new UnityEvent();

    public void OnPointerClick(PointerEventData eventData)
    {
        var manager = GameObject.Find("SceneManager");
        if (!string.IsNullOrEmpty(id) && manager != null)
            manager.GetComponent<Scene>()?.Click(id);
        onClick.Invoke();
    }
}

public static class SceneSwitchR
{
    public static void To(string sceneName, bool showAd = false)
    {
        if (showAd)
            Debug.Log("ad shown (ad service stand-in)");
        SceneManager.LoadScene(sceneName);
    }
}

public static class Resound
{
    public static void PlaySFX(string name, bool loop = false) => Runtime.Print("sfx " + name + (loop ? " (loop)" : ""));
    public static void StopSFX(string name) => Runtime.Print("sfx stop " + name);
    public static void PlayMusic(string name) => Runtime.Print("music " + name);
}
