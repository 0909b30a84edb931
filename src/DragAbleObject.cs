/*
 * Makes a sprite a draggable tool whose effect depends on the code passed to Drag. Drag raises the
 * sprite's sorting order, spawns a stars effect and, for "makanan", shows glowTutor and plays an
 * animation on animChara. Unclicked waits 0.3 seconds and then tweens the object back to its start
 * position, unless a collision after release has already consumed it. OnCollisionStay2D matches
 * idTools against the touched object's tag and calls a handler that destroys, hides or fades the
 * object, some of which set Reg flags. readyToDestroy blocks the return trip, and lagibalik makes
 * collisions be ignored while that trip runs.
 */
using System.Collections;
using Lean.Touch;
using UnityEngine;

public class DragAbleObject : MonoBehaviour
{
	private void Start()
	{
		// Start position and sorting order are captured once, so every return goes back to where
		// the object began.
		this.originalPos = base.gameObject.transform.position;
		this.originalLayer = base.gameObject.GetComponent<SpriteRenderer>().sortingOrder;
	}

	public void Drag(string code)
	{
		this.idTools = code;
		this.Dragged = true;
		// Raised to 20 while held; ReturnPosition restores originalLayer after its 0.3-second
		// wait, whether or not the object went back.
		base.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 20;
		// Cleared so that this drag can return even if an earlier drop set it.
		this.readyToDestroy = false;
		if (code == "makanan")
		{
			this.glowTutor.SetActive(true);
			this.animChara.Play("princess mangap");
			// Cleared so that the next ProsesMakan plays the eat sound and spawns EatingFX again.
			this.lagimakan = false;
		}
		// Each drag spawns a stars effect in tempGo, so tempGO keeps what the scene or a collision
		// set it to.
		this.tempGo = Object.Instantiate(Resources.Load<GameObject>("Prefab/starsChange"));
		LeanTween.moveLocal(this.tempGo, new Vector3(base.gameObject.transform.localPosition.x, base.gameObject.transform.localPosition.y), 0f);
	}

	public void Unclicked()
	{
		base.StartCoroutine(this.ReturnPosition());
		this.Dragged = false;
	}

	private IEnumerator ReturnPosition()
	{
		// The wait gives OnCollisionStay2D time to consume the drop before the return tween
		// starts.
		yield return new WaitForSeconds(0.3f);
		if (!this.readyToDestroy)
		{
			this.lagibalik = true;
			LeanTween.move(base.gameObject, this.originalPos, 0.2f).setOnComplete(this.resetValue);
			if (this.idTools == "makanan")
			{
				this.glowTutor.SetActive(false);
				this.animChara.Play("princess idle");
			}
		}
		base.gameObject.GetComponent<SpriteRenderer>().sortingOrder = this.originalLayer;
	}

	private void resetValue()
	{
		this.lagibalik = false;
	}

	public void OnCollisionStay2D(Collision2D col)
	{
		if (this.lagibalik)
		{
			return;
		}
		// Stay events are acted on only after release, when Dragged is false; each branch compares
		// idTools with a different string, so at most one of them runs per call.
		if (this.idTools == "bantalKnn" && col.gameObject.tag == "bantalkanan" && !this.Dragged)
		{
			this.tempGO = col.gameObject;
			this.DestroyObject();
		}
		if (this.idTools == "bantalkiri" && col.gameObject.tag == "bantalkiri" && !this.Dragged)
		{
			LeanTween.rotateZ(base.gameObject, 0f, 0.2f);
			this.tempGO = col.gameObject;
			this.DestroyObject();
		}
		if (this.idTools == "Selimut" && col.gameObject.tag == "selimut" && !this.Dragged)
		{
			this.tempGO = col.gameObject;
			this.tempGO.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("SelimutLipat");
			this.SelimutTerlipat();
		}
		if (this.idTools == "handuk" && col.gameObject.tag == "Head" && !this.Dragged)
		{
			// The object is only deactivated here, not destroyed, and readyToDestroy is left
			// unchanged.
			this.tempGO.SetActive(true);
			base.gameObject.SetActive(false);
		}
		if (this.idTools == "makanan" && col.gameObject.tag == "Mulut" && !this.Dragged)
		{
			this.ProsesMakan();
		}
		if (this.idTools == "Garbage" && col.gameObject.tag == "Bin" && !this.Dragged)
		{
			this.ThrowAway();
		}
	}

	private void ThrowAway()
	{
		Resound.PlaySFX("garbage", false);
		this.readyToDestroy = true;
		Object.Destroy(base.gameObject);
	}

	private void SelimutTerlipat()
	{
		this.readyToDestroy = true;
		// Fades to transparent over 0.5 seconds; only when the fade completes does DestroySelimut
		// set Reg.lipatSelimut and remove the object.
		LeanTween.alpha(base.gameObject, 0f, 0.5f).setOnComplete(this.DestroySelimut);
	}

	private void DestroySelimut()
	{
		Reg.lipatSelimut = true;
		Object.Destroy(base.gameObject);
	}

	private void DestroyObject()
	{
		this.readyToDestroy = true;
		// The target position is read before tempGO is destroyed; removing the BoxCollider2D also
		// ends further collision events for this object.
		Vector2 targetPosition = this.tempGO.transform.position;
		LeanTween.move(base.gameObject, targetPosition, 0.2f);
		Object.Destroy(this.tempGO);
		Object.Destroy(base.GetComponent<BoxCollider2D>());
		Object.Destroy(base.GetComponent<LeanTranslateSmooth>());
		Object.Destroy(base.GetComponent<LeanSelectable>());
		Object.Destroy(this.glowTutor);
	}

	private void ProsesMakan()
	{
		this.glowTutor.SetActive(false);
		this.glowBtn.SetActive(true);
		LeanTween.alpha(base.gameObject, 0f, 0.2f).setOnComplete(this.returnFood);
		// Clearing the sprite hides the food at once, while the alpha tween runs returnFood after
		// 0.2 seconds.
		base.gameObject.GetComponent<SpriteRenderer>().sprite = null;
		// Stay events repeat every frame of contact, so lagimakan limits the sound and EatingFX to
		// once per drag; Drag clears it again.
		if (!this.lagimakan)
		{
			Resound.PlaySFX("eat", false);
			this.tempGO = Object.Instantiate(Resources.Load<GameObject>("Prefab/EatingFX"));
			LeanTween.moveLocal(this.tempGO, new Vector3(-1.36f, -1.07f), 0f);
			this.lagimakan = true;
		}
		Reg.hasEating = true;
	}

	private void returnFood()
	{
		// Setting readyToDestroy makes the pending ReturnPosition skip its own tween; the object
		// is deactivated right after this move back to originalPos starts.
		this.readyToDestroy = true;
		LeanTween.move(base.gameObject, this.originalPos, 0.2f).setOnComplete(this.resetValue);
		base.gameObject.SetActive(false);
		this.animChara.Play("princess makan");
	}

	private Vector3 originalPos;

	private int originalLayer;

	/// <summary>
	/// Code from the last Drag call; it selects which collision rule applies.
	/// </summary>
	private string idTools;

	public GameObject tempGO;

	public Animator animChara;

	public GameObject glowTutor;

	private bool Dragged;

	private bool lagibalik;

	private bool readyToDestroy;

	public GameObject glowBtn;

	private GameObject tempGo;

	private bool lagimakan;
}
