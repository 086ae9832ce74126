/*
 * Player-entry trigger handlers that fetch the AreaVisibilityToggle on the _Manager object and
 * hide or show named groups, with LODtrigger optionally setting Control.location.
 */
using UnityEngine;

[System.Serializable]
public class LODdoubleTrigger : MonoBehaviour
{
	public string groupToHide;

	public string groupToShow;

	public void OnTriggerEnter(Collider collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			AreaVisibilityToggle areaVisibility = (AreaVisibilityToggle)GameObject.Find("_Manager").GetComponent(typeof(AreaVisibilityToggle));
			// The hide call runs first, so if both names are the same the group ends up shown.
			areaVisibility.showHide(groupToHide, false);
			areaVisibility.showHide(groupToShow, true);
		}
	}
}

[System.Serializable]
public class LODtrigger : MonoBehaviour
{
	public bool show;

	public string groupToHide;

	public string newLoaction;

	public void OnTriggerEnter(Collider collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			AreaVisibilityToggle areaVisibility = (AreaVisibilityToggle)GameObject.Find("_Manager").GetComponent(typeof(AreaVisibilityToggle));
			areaVisibility.showHide(groupToHide, show);
			// An empty newLoaction leaves the current Control.location unchanged.
			if (newLoaction != string.Empty)
			{
				Control.location = newLoaction;
			}
		}
	}
}
