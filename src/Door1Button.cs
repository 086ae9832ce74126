using UnityEngine;

[System.Serializable]
public class Door1Button : MonoBehaviour {
	//room 9 door button, attached to each button, interactive
	public int buttonNumber;//#button number 1-6
	
	public void Touched(){
		Control.door1Button[this.buttonNumber] = true;
		transform.renderer.materials[0].SetColor("_Color", new Color(1,.585f, .25f, 1));
		this.audio.Play();
		
		//check
		Control linkToScript_Manager = (Control) GameObject.Find("_Manager").GetComponent(typeof(Control));
		linkToScript_Manager.Check();
	}
}
