/// <summary>
/// Spins the object at speed degrees per second on each axis.
/// </summary>
[System.Serializable]
public class SimpleRotate : UnityEngine.MonoBehaviour
{
	public UnityEngine.Vector3 speed = new UnityEngine.Vector3(20, 15, 5);
	public virtual void Update()
	{
		transform.eulerAngles = speed * UnityEngine.Time.time;
	}
}
