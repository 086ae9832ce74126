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
			AreaVisibilityToggle component = (AreaVisibilityToggle)GameObject.Find("_Manager").GetComponent(typeof(AreaVisibilityToggle));
			component.showHide(groupToHide, false);
			component.showHide(groupToShow, true);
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
			AreaVisibilityToggle component = (AreaVisibilityToggle)GameObject.Find("_Manager").GetComponent(typeof(AreaVisibilityToggle));
			component.showHide(groupToHide, show);
			if (newLoaction != string.Empty)
			{
				Control.location = newLoaction;
			}
		}
	}
}
