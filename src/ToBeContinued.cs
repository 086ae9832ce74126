/*
 * Runs the closing sequence when any collider enters the trigger. It flags the game as ended,
 * switches from the main camera to the end camera, moves the player, and hides three on-screen
 * textures. It then fades two logo objects in over about two seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ToBeContinued : MonoBehaviour
{
	public virtual IEnumerator OnTriggerEnter(Collider collision)
	{
		Control.endGame = true;
		Control.mainCamera.enabled = false;
		Control.endCamera.enabled = true;
		Control.player.transform.position = new Vector3(-78.5f, 16.8f, 164f);
		(GameObject.Find("Backwards").GetComponent(typeof(GUITexture)) as GUITexture).enabled = false;
		(GameObject.Find("Forward").GetComponent(typeof(GUITexture)) as GUITexture).enabled = false;
		(GameObject.Find("snapshotGUI").GetComponent(typeof(GUITexture)) as GUITexture).enabled = false;
		GameObject TBC = GameObject.Find("ToBeContinued");
		GameObject ep3 = GameObject.Find("Ep3000");
		ep3.transform.renderer.enabled = true;
		float t = 0f;
		while (t <= 1f)
		{
			// Dividing by 2 makes t pass 1 after about two seconds. SmoothStep eases the value,
			// which sets both materials' colour and alpha alike.
			t += Time.deltaTime / 2f;
			float logoColor = Mathf.SmoothStep(0f, 1f, t);
			TBC.transform.renderer.material.SetColor("_Emissive", new Color(logoColor, logoColor, logoColor, logoColor));
			ep3.transform.renderer.material.SetColor("_Color", new Color(logoColor, logoColor, logoColor, logoColor));
			yield return null;
		}
	}

	public virtual void Main()
	{
	}
}
