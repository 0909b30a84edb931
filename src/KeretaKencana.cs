using UnityEngine;

/// <summary>
/// Horse carriage; Start calls KeretaJalan, which currently does nothing.
/// </summary>
public class KeretaKencana : MonoBehaviour
{
    public Animator animHorse;
    // Start is called before the first frame update
    void Start()
    {
        KeretaJalan();
    }

    void KeretaJalan()
    {

    }

    void stopWalk()
    {
        animHorse.Play("kuda idle");
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
