/*
 * Turns the object to random Euler angles of 0 to 360 degrees on the axes enabled in rotation,
 * then each frame moves it along its local axis at speed units per second.
 */
using System;
using UnityEngine;

public class CFX_Demo_Translate : MonoBehaviour
{
	public bool gravity;

	private Vector3 dir;

	public float speed = 30f;

	public Vector3 rotation = Vector3.forward;

	public Vector3 axis = Vector3.forward;

	private void Start()
	{
		this.dir = new Vector3(UnityEngine.Random.Range(0f, 360f), UnityEngine.Random.Range(0f, 360f), UnityEngine.Random.Range(0f, 360f));
		this.dir.Scale(this.rotation);
		base.transform.localEulerAngles = this.dir;
	}

	private void Update()
	{
		base.transform.Translate(this.axis * this.speed * Time.deltaTime, Space.Self);
	}
}
