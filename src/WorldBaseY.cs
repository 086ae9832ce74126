/*
 * Returns a collider tagged Player to height teleportTo, keeping its x and z.
 */
using System;
using UnityEngine;

[Serializable]
public class WorldBaseY : MonoBehaviour
{
	public float teleportTo;

	public virtual void OnTriggerEnter(Collider collision)
	{
		// Unparenting comes first so the player is detached from any moving object, such as a
		// pipe, before its world position is set.
		if (collision.tag == "Player")
		{
			collision.gameObject.transform.parent = null;
			collision.gameObject.transform.position = new Vector3(collision.gameObject.transform.position.x, teleportTo, collision.gameObject.transform.position.z);
		}
	}

	public virtual void Main()
	{
	}
}
