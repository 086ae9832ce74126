/*
 * When a set collector's sign is touched, its beam is toggled. The beam renderer and
 * Control.isCollectorBeamOn flip together, and r, g and b are added to or taken from the shared
 * SphereRoomBallColor.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class Sign : MonoBehaviour {
	//Sign script, attached to each sign, interactive
	public int collectorNumber;//collector number
	public GameObject beamObject;//color fade beam
	
	public float r;//color
	public float g;
	public float b;
	
	private GameObject tGO;
	
	public void Touched(){
		if(Control.isCollectorSet[this.collectorNumber])
		{
			tGO = GameObject.Find ("Audio_RoomBeam");
			tGO.audio.Play();

			if(Control.isCollectorBeamOn[this.collectorNumber])
			{
				beamObject.transform.renderer.enabled = false;
				Control.isCollectorBeamOn[this.collectorNumber] = false;
				// Taking away the same r, g, b that were added when the beam was switched on keeps
				// the shared colour a running sum of the lit beams.
				Control.SphereRoomBallColor.x -= r;
				Control.SphereRoomBallColor.y -= g;
				Control.SphereRoomBallColor.z -= b;
			}
			else
			{
				beamObject.transform.renderer.enabled = true;
				Control.isCollectorBeamOn[this.collectorNumber] = true;
				Control.SphereRoomBallColor.x += r;
				Control.SphereRoomBallColor.y += g;
				Control.SphereRoomBallColor.z += b;
			}
		}
		
		//check
		Control linkToScript_Manager = (Control) GameObject.Find("_Manager").GetComponent(typeof(Control));
		// Check runs on every touch, even when the collector isn't set and nothing changed.
		linkToScript_Manager.Check();
	}
}
