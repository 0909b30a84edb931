/*
 * Drags its object with the mouse while keeping the grab offset between cursor and object, and
 * during the drag shows glowNext and hides handtutor when it is assigned.
 */
using UnityEngine;

public class DragGameObject : MonoBehaviour
{
	private void OnMouseDown()
	{
		this.coliderfoot.IsDragable = true;
		if (this.coliderfoot.IsDragable)
		{
			this.screenPoint = Camera.main.WorldToScreenPoint(base.gameObject.transform.position);
			// Storing the offset keeps the grabbed point under the cursor instead of snapping the
			// object's position to it.
			this.offset = base.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y));
		}
	}

	private void OnMouseDrag()
	{
		if (this.coliderfoot.IsDragable)
		{
			Vector3 vector = new Vector3(Input.mousePosition.x, Input.mousePosition.y);
			Vector3 position = Camera.main.ScreenToWorldPoint(vector) + this.offset;
			base.gameObject.transform.position = position;
			this.glowNext.SetActive(true);
			if (this.handtutor != null)
			{
				this.handtutor.SetActive(false);
			}
		}
	}

	private Vector3 screenPoint;

	private Vector3 offset;

	private Vector3 positionchara;

	private GameObject tempGO;

	public testColider coliderfoot;

	public GameObject glowNext;

	public GameObject handtutor;

	private bool IsDragable = true;
}
