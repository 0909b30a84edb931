using UnityEngine;

public class LoadingCircle : MonoBehaviour
{
    public float rotationSpeed = 3f;
    // Use this for initialization
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {
        // Not time-scaled: rotationSpeed is degrees per frame, turning clockwise.
        transform.localEulerAngles -= new Vector3(0, 0, rotationSpeed);
    }
}
