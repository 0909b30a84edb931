/*
 * Makes a particle system follow the pointer every frame and emit only while the left button is
 * held, starting on press and stopping on release.
 */
using UnityEngine;
public class ClickEffect : MonoBehaviour {

    private static ClickEffect instance;
    private ParticleSystem particle;
    private RezTween timer;

    
    void Start()
    {
        particle = gameObject.GetComponent<ParticleSystem>();

        particle.Stop();
    }

    void Update()
    {
        transform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        if (Input.GetMouseButtonDown(0))
        {
            particle.Play();
        }
        
        if (Input.GetMouseButtonUp(0))
        {
            particle.Stop();
        }
    }
}
