/*
 * Turns a UI rect into a trigger area that records the last object to enter it and raises OnEnter
 * and OnLeave for listeners.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
[RequireComponent(typeof(BoxCollider2D))]

public class DropArea : MonoBehaviour
{

    [SerializeField]
    [Tooltip("A draggable UI which currently in drop area")]
    private GameObject currentGameObject;

    public System.Action<GameObject> OnEnter;
    public System.Action<GameObject> OnLeave;


    /// <summary>
    /// Runs in the editor when the component is added or reset, sizing the trigger box to the rect;
    /// it needs the transform to be a RectTransform.
    /// </summary>
    private void Reset()
    {
        GetComponent<Rigidbody2D>().isKinematic = true;
        BoxCollider2D boxCollider2D = GetComponent<BoxCollider2D>();
        Rect selfRect = (transform as RectTransform).rect;
        boxCollider2D.isTrigger = true;
        boxCollider2D.size = new Vector2(selfRect.width, selfRect.height);
    }

    public GameObject CurrentGameObject { get { return currentGameObject; } }

    private void Start()
    {
        currentGameObject = null;
    }

    private void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (OnEnter != null) OnEnter(collision.gameObject);
        currentGameObject = collision.gameObject;
    }




    private void OnTriggerExit2D(Collider2D collision)
    {
        // Clears the stored object only when that same object leaves, so an older overlapping
        // object leaving keeps the newer entry.
        if (collision.gameObject == currentGameObject)
            currentGameObject = null;

        if (OnLeave != null) OnLeave(collision.gameObject);
    }

}
