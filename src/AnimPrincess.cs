/*
 * Plays the animator state named nameAnim on Start, and again whenever PlayAnim is called.
 */
using UnityEngine;

public class AnimPrincess : MonoBehaviour
{
	private void Start()
	{
		this.PlayAnim();
	}

	public void PlayAnim()
	{
		this.animator.Play(this.nameAnim);
	}

	public Animator animator;

	public string nameAnim;
}
