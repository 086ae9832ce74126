using UnityEngine;

[System.Serializable]
public class DoorBackButton : MonoBehaviour {
	//button on the back of room 13's doors, interactive - opens the door
	public int doorNumber;//#door number 1-2
	
	private GameObject tGO;
	
	public void Touched(){
		Control.doorStatus[this.doorNumber] = 2;
		tGO = GameObject.Find("Door" + this.doorNumber + "in");
		tGO.transform.localRotation = Quaternion.Euler(0, 180, 0);
	}
}
