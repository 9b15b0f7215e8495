/*
 * Slides the rigidbody back and forth along z: origin sits 6 units ahead of the start, and the
 * sine offset of ±6 sweeps it from start to start+12 about every 4.8 s.
 */
using System;
using UnityEngine;

[Serializable]
public class Pusher : MonoBehaviour
{
	public Vector3 origin;

	public string dozer_state;

	public Pusher()
	{
		dozer_state = string.Empty;
	}

	public virtual void Awake()
	{
		origin = GetComponent<Rigidbody>().position;
		origin.z += 6;
	}

	public virtual void FixedUpdate()
	{
		GetComponent<Rigidbody>().MovePosition(origin + new Vector3(0, 0, Mathf.Sin(Time.time * 1.3f)) * 6);
	}

}
