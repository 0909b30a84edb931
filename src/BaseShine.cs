/*
 * Hides its own object when a drag starts and shows it again half a second after release.
 */
using UnityEngine;

public class BaseShine : MonoBehaviour
{
	public void DragObject()
	{
		base.gameObject.SetActive(false);
	}

	public void UndraggedObject()
	{
		base.Invoke("ActivedShine", 0.5f);
	}

	private void ActivedShine()
	{
		base.gameObject.SetActive(true);
	}
}
