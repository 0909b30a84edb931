/*
 * Start snaps the object to defaultScale, then runs a RezTween scale with delay and backOut ease.
 */
using UnityEngine;

public class UIPopIn : MonoBehaviour
{
	public float delay = 0;
	public float defaultScale = 1F;

	void Reset()
	{
		// Reset runs in the editor and records the current x scale.
		defaultScale = transform.localScale.x;
	}

	void Start ()
	{
		transform.localScale = Vector3.one * defaultScale;

		var t = RezTween.ScaleFrom (gameObject, 0.5f, 0, 
			RezTweenOptions.Delay(delay),
			"ease:backOut");

		t.OnComplete = () => {
			transform.localScale = Vector3.one * defaultScale;
		};
	}

	void Update ()
	{

	}
}
