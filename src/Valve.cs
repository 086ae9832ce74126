using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;

[System.Serializable]
public class Valve : MonoBehaviour {
	//Switch script
	//Tap - rotate valve
	//this script is attached to each sphere
	
	public int valveNumber;//#valve number
	public int angleToRotate;//rotation per touch
	public int[] connectedTo;//connected sections 1-4
	private int numberOfStates;//2 = 4 connections, 3 = 3 connections for each valve
	private int valveCurrentState;//valve current state 1 = start
	private bool isRotating;
	private int startingAngle;
	private GameObject tGO;
	
	public void Start()
	{
		if(connectedTo.Length == 3){
			numberOfStates = 3;
			Control.valve1c[this.valveNumber] = this.connectedTo[0];
			Control.valve2c[this.valveNumber] = this.connectedTo[1];
		}
		
		if(connectedTo.Length == 2 || connectedTo.Length == 4){
			numberOfStates = 2;
			Control.valve1c[this.valveNumber] = this.connectedTo[0];
			Control.valve2c[this.valveNumber] = this.connectedTo[connectedTo.Length / 2];
		}
	}
	
	public void Touched()
	{
		if(!isRotating){
		Control.lastValve = this.valveNumber;
		
		valveCurrentState = Control.valveCurrentState[this.valveNumber];
		startingAngle = (valveCurrentState-1) * angleToRotate;
		
		valveCurrentState++;
	
		if(valveCurrentState > numberOfStates) valveCurrentState = 1;			
		
		this.audio.Play();
		
	
		
		isRotating = true;
		StartCoroutine_Auto(SmoothRotate(new Vector3 (0, 0, startingAngle), new Vector3 (0, 0, startingAngle + angleToRotate), 0.5f));
		
		Control.valveCurrentState[this.valveNumber] = valveCurrentState;
		
		//if 2 options and state 1
		if(numberOfStates == 2 && valveCurrentState == 1) {
			Control.valve1c[this.valveNumber] = this.connectedTo[0];
			Control.valve2c[this.valveNumber] = this.connectedTo[connectedTo.Length / 2];
		}
		
		//if 2 options and state 2
		if(numberOfStates == 2 && valveCurrentState == 2) {
			Control.valve1c[this.valveNumber] = this.connectedTo[1];
			Control.valve2c[this.valveNumber] = this.connectedTo[(1 + connectedTo.Length / 2) % connectedTo.Length];
		}
		
		//if 3 options and state 1
		if(numberOfStates == 3 && valveCurrentState == 1) {
			Control.valve1c[this.valveNumber] = this.connectedTo[0];
			Control.valve2c[this.valveNumber] = this.connectedTo[1];
		}

		//if 3 options and state 2
		if(numberOfStates == 3 && valveCurrentState == 2)  {
			Control.valve1c[this.valveNumber] = this.connectedTo[1];
			Control.valve2c[this.valveNumber] = this.connectedTo[2];
		}

		//if 3 options and state 3
		if(numberOfStates == 3 && valveCurrentState == 3)  {
			Control.valve1c[this.valveNumber] = this.connectedTo[2];
			Control.valve2c[this.valveNumber] = this.connectedTo[0];
		}
		

		print (valveNumber);
		print ("1: " + Control.valve1c[this.valveNumber]);
		print ("2: " + Control.valve2c[this.valveNumber]);		
		
		//check
		Control linkToScript_Manager = (Control) GameObject.Find("_Manager").GetComponent(typeof(Control));
		linkToScript_Manager.Check();		
		}
	}
	
	
	// Smooth rotations (Coroutine with LERP)
	public IEnumerator SmoothRotate(Vector3 start, Vector3 end, float seconds)
	{
		float t = 0;
		
		while(t <= 1){
			t += Time.deltaTime / seconds; // Divider allows us to add less to t (slowness) 
			//Interpolate between start and end, using half way as the curve (smoothstep)
			transform.localRotation = Quaternion.Euler(Mathf.SmoothStep(start.x, end.x, t), Mathf.SmoothStep(start.y, end.y, t), Mathf.SmoothStep(start.z, end.z, t));
			
			yield return null;
				
		}
		
		isRotating = false;
	}
	
	
}
