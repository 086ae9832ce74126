/*
 * Records the touched stones in Control.stepStoneOrder, newest first, and has the manager's
 * Control run Check after every entry.
 */
using System;
using UnityEngine;

[Serializable]
public class StepStoneTrigger : MonoBehaviour
{
	public int stoneNumber;

	public virtual void OnTriggerEnter(Collider collision)
	{
		if (Control.stepStoneOrder[0] != stoneNumber)
		{
			print(stoneNumber);
			// Shifts slots 0–7 up by one and drops slot 8. Touching the newest stone again adds
			// nothing.
			for (int i = 0; i < 8; i++)
			{
				Control.stepStoneOrder[8 - i] = Control.stepStoneOrder[7 - i];
			}
			Control.stepStoneOrder[0] = stoneNumber;
			print(Control.stepStoneOrder);
		}
		Control control = (Control)GameObject.Find("_Manager").GetComponent(typeof(Control));
		control.Check();
	}

	public virtual void Main()
	{
	}
}
