/*
 * Logs the name of every collider that enters this object's trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class test : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider collision)
	{
		print(collision.transform.name);
	}

	public virtual void Main()
	{
	}
}
