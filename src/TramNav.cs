/*
 * Holds references to a fast-forward GUITexture and a menu GUITexture that are set in the
 * inspector.
 */
using System;
using UnityEngine;

[Serializable]
public class TramNav : MonoBehaviour
{
	public GUITexture fastForward;

	public GUITexture buttonMenu;

	public virtual void Main()
	{
	}
}
