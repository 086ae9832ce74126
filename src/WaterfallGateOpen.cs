/*
 * Opens the gate only once: the first trigger entry sets Control.gateToWaterfall to 1. It then
 * eases objectToMove from the world origin to 2.6 units below it over about two seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class WaterfallGateOpen : MonoBehaviour
{
	public GameObject objectToMove;

	public virtual IEnumerator OnTriggerEnter(Collider collision)
	{
		if (Control.gateToWaterfall == 0)
		{
			Control.gateToWaterfall = 1;
			float t = 0f;
			while (t <= 1f)
			{
				t += Time.deltaTime / 2f;
				objectToMove.transform.position = Vector3.Lerp(Vector3.zero, new Vector3(0f, -2.6f, 0f), Mathf.SmoothStep(0f, 1f, t));
				yield return null;
			}
		}
	}

	public virtual void Main()
	{
	}
}
