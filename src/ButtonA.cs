using UnityEngine;
using System.Collections;

[System.Serializable]
public class ButtonA : MonoBehaviour {
	//elevator button, interactive - brings Elevator02 up once
	private GameObject tGO;
	
	public void Touched(){
		if(!Control.isElevator02up){
			Control.isElevator02up = true;
			this.audio.Play();
			tGO = GameObject.Find("Elevator02");
			StartCoroutine_Auto(SmoothMove(tGO, tGO.transform.position, new Vector3(tGO.transform.position.x, 0, tGO.transform.position.z), 2));
		}
	}
	
	// Smooth movements (Coroutine with LERP)
	public IEnumerator SmoothMove(GameObject objectToMove, Vector3 start, Vector3 end, float seconds)
	{
		float t = 0;
		
		while(t <= 1){
			t += Time.deltaTime / seconds; // Divider allows us to add less to t (slowness) 
			objectToMove.transform.position = Vector3.Lerp(start, end, Mathf.SmoothStep(0, 1, t));
			yield return null;
		}
	}
}
