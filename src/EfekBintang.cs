using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Destroys its own object after currentTime seconds, counted from Start.
/// </summary>
public class EfekBintang : MonoBehaviour
{
    public float currentTime; 
    // Start is called before the first frame update
    void Start() { StartCoroutine(DestroyBintang(currentTime)); }

    IEnumerator DestroyBintang(float delayTime)
    {
        yield return new WaitForSeconds(delayTime);
        Destroy(gameObject);
    }
}
