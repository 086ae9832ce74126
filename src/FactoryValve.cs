using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;

[System.Serializable]
public class FactoryValve : MonoBehaviour {
	//Switch script, touch sphere - fade its color
	//this script is attached to each sphere
	
	public int valveNumber;//#valve number
	
	public void Touched()
	{
		if(!Control.isFactoryValveOn[this.valveNumber])
		{
		Control.isFactoryValveOn[this.valveNumber] = true;
		StartCoroutine_Auto(SmoothFade());
		}
	}
	
	public IEnumerator SmoothFade()
	{
	float t = 0;
	
	while(t <= 1){
		t = t + Time.deltaTime;

		transform.renderer.material.SetColor("_Color", new Color(Mathf.SmoothStep(0.039f, 0.9f, t), Mathf.SmoothStep(0.1953f, 0.9f, t), Mathf.SmoothStep(0.5468f, 0.9f, t)));
	
		yield return null;
	}
	
	//check
	Control linkToScript_Manager = (Control) GameObject.Find("_Manager").GetComponent(typeof(Control));
	linkToScript_Manager.Check();
	}
}
