/*
 * Carries the player along with this pipe. Any collider entering the trigger parents
 * Control.player to this transform, and any collider leaving detaches it.
 */
using System;
using UnityEngine;

[Serializable]
public class FactoryPipe01 : MonoBehaviour
{
	private GameObject tGO;

	public virtual void OnTriggerEnter(Collider collision)
	{
		Control.player.transform.parent = (transform as Transform);
	}

	public virtual void OnTriggerExit(Collider collision)
	{
		Control.player.transform.parent = (null as Transform);
	}

	public virtual void Main()
	{
	}
}
