// A stand-in for the Unity engine: positions and rotations, world values composed through the parents.
namespace UnityEngine
{
	public enum Space
	{
		Self
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = new Quaternion(0, 0, 0, 1);
		Transform parentTransform;

		public Vector3 position
		{
			// Parents compose without scale here; in Unity a parent's scale also scales a child's
			// position.
			get { return parentTransform ? parentTransform.position + parentTransform.rotation * localPosition : localPosition; }
			set { localPosition = parentTransform ? Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position) : value; }
		}

		public Quaternion rotation
		{
			get { return parentTransform ? parentTransform.rotation * localRotation : localRotation; }
			set { localRotation = parentTransform ? Quaternion.Inverse(parentTransform.rotation) * value : value; }
		}

		//a new parent keeps the world pose
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform = value;
				position = p;
				rotation = r;
			}
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public void Rotate(float x, float y, float z, Space relativeTo)
		{
			localRotation = localRotation * Quaternion.Euler(x, y, z);
		}

		public Vector3 InverseTransformDirection(Vector3 direction)
		{
			return Quaternion.Inverse(rotation) * direction;
		}
	}
}
