/*
 * While Control.endGame is set, a new first touch is raycast from endCamera up to 3 units away;
 * hitting an Interactive object whose trimmed name is Ep3 opens a store page.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class Ep3 : MonoBehaviour {
	public Camera endCamera;//камера, разрешающая перейти на рынок
	private Ray ray;
	private RaycastHit hit;
	
	public void Update(){
		int noOfTouch = Input.touchCount;
		if(noOfTouch > 0 && Control.endGame == true){
			ray = endCamera.ScreenPointToRay(Input.touches[0].position);
			Touch touch = Input.GetTouch(0);
		if(Physics.Raycast(ray, out hit, 3) && hit.transform.tag  == "Interactive" && touch.phase == TouchPhase.Began) {
			// Drops the last three characters of the name, so a name like "Ep3abc" compares as
			// "Ep3".
			string nameStr = hit.transform.name.Substring(0, hit.transform.name.Length - 3);
		if (nameStr == "Ep3"){
			Application.OpenURL("market://details?id=com.torrarel.XonEp3");//бесплатное приложение ep3
			print("link");
		}
		}
		}
		
		} 
		
	}
