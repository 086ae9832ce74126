using UnityEngine;

[System.Serializable]
public class Dot : MonoBehaviour {
	//dot on the door panels of room 9, 10 and 13, attached to each dot, interactive
	public int dotNumber;//#dot number 1-12
	
	public void Touched(){
		Control.dot[this.dotNumber] = true;
		transform.localRotation = Quaternion.Euler(90, 0, 0);
		
		//check
		Control linkToScript_Manager = (Control) GameObject.Find("_Manager").GetComponent(typeof(Control));
		linkToScript_Manager.Check();
	}
}
