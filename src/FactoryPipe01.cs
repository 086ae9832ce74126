/*
 * Carries the player along with this pipe. The player entering the trigger parents
 * Control.player to this transform, and the player leaving detaches it.
 */
using System;
using UnityEngine;

[Serializable]
public class FactoryPipe01 : MonoBehaviour
{
	private GameObject tGO;

	public virtual void OnTriggerEnter(Collider collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			Control.player.transform.parent = transform;
		}
	}

	public virtual void OnTriggerExit(Collider collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			Control.player.transform.parent = null;
		}
	}

	public virtual void Main()
	{
	}
}
