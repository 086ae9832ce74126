/*
 * A component with no behaviour of its own, since Main is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class MazeEntrenceTrigger : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
