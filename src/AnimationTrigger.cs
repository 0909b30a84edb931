/*
 * On a pointer click, plays the Animator state named by onClick. Start fetches the Animator from
 * the same GameObject, and clicks do nothing if none was found.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class AnimationTrigger : MonoBehaviour, IPointerClickHandler
{
    [Tooltip("Animation state name to call when click event occurred")]
    public string onClick;

    Animator animator;

    void Start()
    {
        animator = GetComponent<Animator>();
        if (animator == null)
            Debug.LogError("Animator component not found on " + gameObject.name);
    }

    void Update()
    {
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // This null check keeps clicks from throwing when Start found no Animator.
        if (animator != null)
            animator.Play(onClick);
    }
}
