/*
 * Holds an inspector-set text in letterText and has no behaviour of its own.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class Letter : MonoBehaviour {
	
	public string letterText;
	
	private GameObject tGO;
}
