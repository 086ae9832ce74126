using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;

[System.Serializable]
public class FactoryCrystalHolderButtonTrigger : MonoBehaviour {
	//this script is attached to button
	public int collectorNumber = 0;//#collector number
	public bool isBeam;//is beam button
	public bool move;//if disc should just move, and not rotate
	public bool lockPlayer;
	public GameObject objectToRotate;//rotating object
	public float rotationTime;//time in seconds to rotate
	private int currentState;
	private int nextState;
	private bool isRotating;
	public Vector3[] state;//positions to rotate/move to, euler angles are used#0 left 90, 1 right 0, 2 left 180, 3 right 90
	public Texture[] lightmaps;
	
	public FactoryCrystalHolderButtonTrigger()
	{
		this.nextState = 1;
	}
	
	public void Touched()
	{
		if (!Control.isPipeRotating[this.collectorNumber] && this.isBeam == true && Control.crystalHolder[this.collectorNumber] == "b")
		{
			this.DoIt();
		}
		if (!Control.isPipeRotating[this.collectorNumber] && this.isBeam == false && Control.crystalHolder[this.collectorNumber] != string.Empty)
		{
			this.DoIt();
		}
	}
	
	public void DoIt()
	{
		this.currentState = Control.currentState[this.collectorNumber];
		this.nextState = (currentState + 1);
		if (this.nextState > this.state.Length - 1)
		{
			this.nextState = 0;
		}
		this.objectToRotate.audio.Play();
		if (!this.move)
		{
			this.objectToRotate.transform.renderer.material.SetTexture("_LightMap", this.lightmaps[this.currentState]);
			if (this.currentState == this.state.Length - 1)
			{
				this.objectToRotate.transform.renderer.material.SetTexture("_LightMap2", this.lightmaps[0]);
			}
			else
			{
				this.objectToRotate.transform.renderer.material.SetTexture("_LightMap2", this.lightmaps[this.currentState + 1]);
			}
			Control.isPipeRotating[this.collectorNumber] = true;
			StartCoroutine_Auto(SmoothRotate(this.objectToRotate, this.state[this.currentState], this.state[this.nextState], this.rotationTime));
			this.currentState++;
			if (this.currentState > this.state.Length - 1)
			{
				this.currentState = 0;
			}
			this.nextState = (currentState + 1);
			if (this.nextState > this.state.Length - 1)
			{
				this.nextState = 0;
			}
		}
		if (this.move == true)
		{
			Control.isPipeRotating[this.collectorNumber] = true;
			StartCoroutine_Auto(SmoothMove(this.objectToRotate, this.state[this.currentState], this.state[this.nextState], this.rotationTime));
			this.currentState++;
			if (this.currentState > this.state.Length - 1)
			{
				this.currentState = 0;
			}
			this.nextState = (currentState + 1);
			if (this.nextState > this.state.Length - 1)
			{
				this.nextState = 0;
			}
		}
		Control.currentState[this.collectorNumber] = this.currentState;
		Control.nextState[this.collectorNumber] = this.nextState;
	}
	
	// Smooth rotations (Coroutine with LERP)
	public IEnumerator SmoothRotate(GameObject objectToRotate, Vector3 start, Vector3 end, float seconds)
	{
		//if player is on disc lock rotation
		if(lockPlayer == true){
			GameObject _Player = GameObject.Find("_Player");
			_Player.transform.parent = objectToRotate.transform;
		}		
		
		float t = 0;
		
		while(t <= 1){
			t += Time.deltaTime / seconds; // Divider allows us to add less to t (slowness) 
			
			if(move == false) {
			//if crystal holder  - fade crystals
			objectToRotate.transform.renderer.material.SetFloat("_FadeValue", t);
			}
			
			//Interpolate between start and end, using half way as the curve (smoothstep)
			objectToRotate.transform.localRotation = Quaternion.Euler(Mathf.SmoothStep(start.x, end.x, t), Mathf.SmoothStep(start.y, end.y, t), Mathf.SmoothStep(start.z, end.z, t));
			
			yield return null;
		}
		
		Control.isPipeRotating[this.collectorNumber] = false;
		
		//unlock player after rotation
		if(lockPlayer == true){
			Control.player.transform.parent = null;
		}
		
		//save game after rotation		
		SaveLoad linkToScript_Save = (SaveLoad) GameObject.Find("_Manager").GetComponent(typeof(SaveLoad));
		linkToScript_Save.Save();		
	}
	
	// Smooth movements (Coroutine with LERP)
	public IEnumerator SmoothMove(GameObject objectToMove, Vector3 start, Vector3 end, float seconds)
	{
		
		//if player is on disc (not crystal holder*) lock movement
		if(Control.player.transform.position.y <= 3) {
		} else {
			Control.player.transform.parent = objectToMove.transform;
		}
		
		float t = 0;
		
		while(t <= 1){
			t += Time.deltaTime / seconds; // Divider allows us to add less to t (slowness) 
			
			//Interpolate between start and end, using half way as the curve (smoothstep)
			objectToMove.transform.position = Vector3.Lerp(start, end, Mathf.SmoothStep(0, 1, t));
			
			yield return null;
		}
		
		Control.isPipeRotating[this.collectorNumber] = false;
		
		//unlock player after movement
		Control.player.transform.parent = null;		
		
		//save game after movement		
		SaveLoad linkToScript_Save = (SaveLoad) GameObject.Find("_Manager").GetComponent(typeof(SaveLoad));
		linkToScript_Save.Save();		
		
	}
}
