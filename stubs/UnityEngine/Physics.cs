// A stand-in for the Unity engine: box colliders around their transforms, rigidbodies moved by what they
// are given (no gravity), and ray casts.
namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
		public float distance;
	}

	//a box of the given size, centred on its transform, along the world axes
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;

		internal bool Overlaps(Collider other)
		{
			Vector3 d = transform.position - other.transform.position;
			return System.Math.Abs(d.x) * 2 < size.x + other.size.x && System.Math.Abs(d.y) * 2 < size.y + other.size.y && System.Math.Abs(d.z) * 2 < size.z + other.size.z;
		}

		//where the ray enters the box, or -1 when it misses it or starts inside it
		internal float Enter(Ray ray)
		{
			Vector3 c = transform.position;
			float[] o = { ray.origin.x - c.x, ray.origin.y - c.y, ray.origin.z - c.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] h = { size.x / 2, size.y / 2, size.z / 2 };
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				if (d[i] == 0)
				{
					if (System.Math.Abs(o[i]) > h[i])
						return -1;
					continue;
				}
				float t1 = (-h[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
				near = System.Math.Max(near, System.Math.Min(t1, t2));
				far = System.Math.Min(far, System.Math.Max(t1, t2));
			}
			return near > 0 && near <= far ? near : -1;
		}
	}

	public class CharacterController : Collider
	{
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool freezeRotation;
		internal Vector3 force;

		public Quaternion rotation { get { return transform.rotation; } }

		public void AddForce(Vector3 f) { force += f; }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
		public void AddRelativeForce(Vector3 f) { AddForce(transform.rotation * f); }
		public void MoveRotation(Quaternion rot) { transform.rotation = rot; }
	}

	public static class Physics
	{
		//the nearest box that the ray enters within the distance
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float length = ray.direction.magnitude;
			Ray unit = new Ray(ray.origin, ray.direction * (1 / length));
			foreach (GameObject o in Engine.objects)
			{
				Collider box = o.collider;
				float at = box ? box.Enter(unit) : -1;
				if (at >= 0 && at <= distance && (!hitInfo.transform || at < hitInfo.distance))
				{
					hitInfo.transform = o.transform;
					hitInfo.distance = at;
				}
			}
			return hitInfo.transform;
		}
	}
}
