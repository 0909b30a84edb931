/*
 * Shows or hides the arrows object; showing also snaps it at once to three units above target's
 * local position, with z set to zero.
 */
using UnityEngine;

public class BaseArrow : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	public void ArrrowActive()
	{
		this.arrows.SetActive(true);
		LeanTween.moveLocal(this.arrows, new Vector2(this.target.transform.localPosition.x, this.target.transform.localPosition.y + 3f), 0f);
	}

	public void ArrowDeactive()
	{
		this.arrows.SetActive(false);
	}

	public GameObject arrows;

	public GameObject target;
}
