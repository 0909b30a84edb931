using UnityEngine;

public class WobbleUI : MonoBehaviour
{
	public float delay = 0.0f;
	public float duration;
	float defaultScale;
	RezTween tween; 

	void Start ()
	{
		// Never starts sooner than 0.1 seconds.
		if (delay < 0.1f)
			delay = 0.1f;
		
		// A wobble that SetDefaultScale has already started is kept.
		RezTween.DelayedCall (delay, () => { if (tween == null) StartWobble (); });
	}

	void StartWobble()
	{
		defaultScale = transform.localScale.x;
		// Yoyos forever up 5%: a scale of 2 swings between 2 and 2.1.
		tween = RezTween.ScaleTo (gameObject, duration, defaultScale + (defaultScale*0.05F), 
			RezTweenOptions.Repeat(-1),
			RezTweenOptions.Yoyo(true));
	}

	void Update ()
	{

	}

	void OnEnable()
	{
		if (tween != null)
			tween.Restart ();
	}

	void OnDisable()
	{
		if (tween != null)
			tween.Pause ();
	}

	void OnDestroy()
	{
	}

	public void SetDefaultScale(float scale)
	{
		transform.localScale = new Vector3 (scale, scale, scale);

		// StartWobble reads localScale.x, so the scale is set first, the old wobble stopped and its
		// pause state kept.
		var paused = tween != null && tween.paused;
		if (tween != null)
			tween.Pause ();
		StartWobble ();
		tween.paused  = paused;
	}
}
