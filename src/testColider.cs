using UnityEngine;

/// <summary>
/// The collider on the character's foot; DragGameObject drags only while IsDragable is set.
/// </summary>
public class testColider : MonoBehaviour
{
	public bool IsDragable = true;
}
