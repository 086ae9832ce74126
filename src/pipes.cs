/*
 * Rotates five pipes, found by name, by 90 degrees while number keys 1 to 5 are held, one pipe at
 * a time. Update starts a SmoothRotate coroutine and advances that pipe's stored angle straight
 * away. The shared isPipeRotating flag blocks further turns until the coroutine clears it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;

[System.Serializable]
public class Pipes : MonoBehaviour {
	//кн1-5
	public int pipe01start = 180;
	public int pipe02start = 0;
	public int pipe03start = 0;
	public int pipe04start = 270;
	public int pipe05start = 0;
	public bool isPipeRotating;

	public void Start()
	{
		
	}
	
	public void Update () {
	
	// GetKey is true on every frame a key is held, so holding a key starts a new turn as soon as
	// the last one ends. If keys 1 and 2 are both held, 1 starts and the flag blocks 2 in that
	// same frame.
	if(Input.GetKey("1") && isPipeRotating == false) {
		isPipeRotating = true;
		StartCoroutine(SmoothRotate("Pipe01", new Vector3 (0, 270, pipe01start), new Vector3 (0, 270, pipe01start+90), 2));	
		pipe01start = pipe01start + 90;
	}	

	if(Input.GetKey("2") && isPipeRotating == false) {
		isPipeRotating = true;
		StartCoroutine(SmoothRotate("Pipe02", new Vector3 (0, pipe02start, 270), new Vector3 (0, pipe02start+90, 270), 2));	
		pipe02start = pipe02start + 90;
	}	

	
	if(Input.GetKey("3") && isPipeRotating == false) {
		isPipeRotating = true;
		StartCoroutine(SmoothRotate("Pipe03", new Vector3 (270, pipe03start, 0), new Vector3 (270, pipe03start+90, 0), 2));	
		pipe03start = pipe03start + 90;
	}	
	

	if(Input.GetKey("4") && isPipeRotating == false) {
		isPipeRotating = true;
		StartCoroutine(SmoothRotate("Pipe04", new Vector3 (pipe04start, 0, 0), new Vector3 (pipe04start+90, 0, 0), 2));	
		pipe04start = pipe04start + 90;
	}		
	

	if(Input.GetKey("5") && isPipeRotating == false) {
		isPipeRotating = true;
		StartCoroutine(SmoothRotate("Pipe05", new Vector3 (0, pipe05start, 90), new Vector3 (0, pipe05start+90, 90), 2));	
		pipe05start = pipe05start + 90;
	}		



	}
	
	// Smooth rotation (Coroutine with LERP)
	public IEnumerator SmoothRotate(string objectToRotate, Vector3 start, Vector3 end, float seconds)
	{
	GameObject tempGO = GameObject.Find(objectToRotate);
	
	float t = 0;
	
	while(t <= 1){
		// With seconds at 2 and 60 frames per second, t grows by about 0.0083 a frame, so a turn
		// takes about 120 frames. SmoothStep clamps t above 1, so the last frame lands exactly on
		// the end angle.
		t += Time.deltaTime / seconds; // Divider allows us to add less to t (slowness) 

		//Interpolate between start and end, using half way as the curve (smoothstep)
		tempGO.transform.localRotation = Quaternion.Euler(Mathf.SmoothStep(start.x, end.x, t), Mathf.SmoothStep(start.y, end.y, t), Mathf.SmoothStep(start.z, end.z, t));
		
		yield return null;
	}
	
	isPipeRotating = false;
}
	
	
	
}
