/*
 * Forwards two parameterless calls, OnStartAnimation and OnCompleteAnimation, to the
 * inspector-assigned onStart and onComplete UnityEvents.
 */
using UnityEngine;
using UnityEngine.Events;

public class AnimationEvent : MonoBehaviour
{
    public UnityEvent onStart;
    public UnityEvent onComplete;

    void Start()
    {
    }

    void Update()
    {

    }

    void OnStartAnimation()
    {
        onStart.Invoke();
    }

    void OnCompleteAnimation()
    {
        onComplete.Invoke();
    }
}
