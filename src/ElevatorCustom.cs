/*
 * Pushes objects tagged Player or Dynamic upward while they are inside this trigger: one push of
 * enterUpForce when they enter, then stayUpForce on each physics step they remain.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class ElevatorCustom : MonoBehaviour {
	public float enterUpForce;
	public float stayUpForce;
	public void OnTriggerEnter (Collider other)
	{
		if( other.collider.gameObject.tag == "Player" ||  other.collider.gameObject.tag == "Dynamic")
		{
			other.transform.rigidbody.AddForce(0, enterUpForce,0);
		}
	}
	
	public void OnTriggerStay (Collider other)
	{
		if( other.collider.gameObject.tag == "Player" ||  other.collider.gameObject.tag == "Dynamic")
		{
			other.transform.rigidbody.AddForce(0, stayUpForce,0);
		}
	}
}
