/*
 * Rocks the object without end between 5 and 0 degrees on z; each two-second swing starts the
 * other when it completes.
 */
using UnityEngine;

public class rotateChara : MonoBehaviour
{
	private void Start()
	{
		this.RotateLeft();
	}

	private void RotateLeft()
	{
		LeanTween.rotateZ(base.gameObject, 5f, 2f).setOnComplete(this.RotateRight);
	}

	private void RotateRight()
	{
		LeanTween.rotateZ(base.gameObject, 0f, 2f).setOnComplete(this.RotateLeft);
	}

	private void Update()
	{
	}
}
