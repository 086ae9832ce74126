using UnityEngine;
using System.Collections;

[System.Serializable]
public class FactoryPipeTriggerLocal : MonoBehaviour {
	//factory pipe 04 trigger, interactive - turns the pipe by step and saves
	public Vector3 step;//rotation added per touch, euler angles
	
	private bool isRotating;
	
	public void Touched(){
		if(!isRotating){
			isRotating = true;
			Vector3 start = Control.Pipe04Rotation;
			Control.Pipe04Rotation += step;
			StartCoroutine_Auto(SmoothRotate(start, Control.Pipe04Rotation, 2));
		}
	}
	
	// Smooth rotations (Coroutine with LERP)
	public IEnumerator SmoothRotate(Vector3 start, Vector3 end, float seconds)
	{
		GameObject pipe = GameObject.Find("FactoryPipe04");
		GameObject pipeCollision = GameObject.Find("FactoryPipe04collision2");
		float t = 0;
		
		while(t <= 1){
			t += Time.deltaTime / seconds; // Divider allows us to add less to t (slowness) 
			pipe.transform.rotation = Quaternion.Euler(Mathf.SmoothStep(start.x, end.x, t), Mathf.SmoothStep(start.y, end.y, t), Mathf.SmoothStep(start.z, end.z, t));
			pipeCollision.transform.rotation = pipe.transform.rotation;
			yield return null;
		}
		
		isRotating = false;
		
		//save game after rotation
		SaveLoad linkToScript_Save = (SaveLoad) GameObject.Find("_Manager").GetComponent(typeof(SaveLoad));
		linkToScript_Save.Save();
	}
}
