/*
 * Keeps one Image highlighted: SetSelected gives the previous image defaultSprite and the new one
 * selectedSprite, and Start highlights any preset current.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectableGroup : MonoBehaviour
{
	public Image current;
	public Sprite defaultSprite;
	public Sprite selectedSprite;

	void Start ()
	{
		if (current != null)
			current.sprite = selectedSprite;
	}

	public void SetSelected(Image gameButton)
	{
		if (current != null)
			current.sprite = defaultSprite;

		current = gameButton;
		current.sprite = selectedSprite;
	}

	public void SetSelected(GameButton gameButton)
	{
		SetSelected (gameButton.GetComponent<Image>());
	}

	void Update ()
	{

	}
}
