// A stand-in for the Unity engine: the frame loop that the host drives, and the clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime = 0.02f;
		public static float time;
		public static float timeScale = 1;
	}

	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		static List<Component> components = new List<Component>();
		static List<MonoBehaviour> toAwake = new List<MonoBehaviour>();
		static List<MonoBehaviour> toStart = new List<MonoBehaviour>();
		static List<IEnumerator> nextFrame = new List<IEnumerator>();
		static List<IEnumerator> endOfFrame = new List<IEnumerator>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		//empties the scene and the clock, and has PlayerPrefs read its file again
		public static void Reset()
		{
			objects.Clear();
			components.Clear();
			toAwake.Clear();
			toStart.Clear();
			nextFrame.Clear();
			endOfFrame.Clear();
			touching.Clear();
			Time.time = 0;
			Input.touches = new Touch[0];
			Input.keys.Clear();
			PlayerPrefs.prefs = null;
		}

		internal static void Added(Component c)
		{
			components.Add(c);
			if (c is MonoBehaviour m)
			{
				toAwake.Add(m);
				toStart.Add(m);
			}
		}

		//one frame: Awake and Start of new scripts, FixedUpdate, a physics step, Update, coroutines.
		//Awake waits for the frame, as at a scene's load: every object is there and its fields are set.
		public static void Frame()
		{
			foreach (MonoBehaviour m in Take(toAwake))
				Send(m, "Awake");
			foreach (MonoBehaviour m in Take(toStart))
				if (m.enabled)
					Send(m, "Start");
			foreach (MonoBehaviour m in Scripts())
				if (m.enabled)
					Send(m, "FixedUpdate");
			Step();
			foreach (MonoBehaviour m in Scripts())
				if (m.enabled)
					Send(m, "Update");
			foreach (IEnumerator r in Take(nextFrame))
				Resume(r);
			foreach (IEnumerator r in Take(endOfFrame))
				Resume(r);
			Time.time += Time.deltaTime;
		}

		static List<T> Take<T>(List<T> list)
		{
			List<T> taken = new List<T>(list);
			list.Clear();
			return taken;
		}

		static List<MonoBehaviour> Scripts()
		{
			return components.FindAll(c => c is MonoBehaviour).ConvertAll(c => (MonoBehaviour)c);
		}

		internal static void Resume(IEnumerator routine)
		{
			if (!routine.MoveNext())
				return;
			if (routine.Current is WaitForEndOfFrame)
				endOfFrame.Add(routine);
			else
				nextFrame.Add(routine);
		}

		static void Send(MonoBehaviour m, string message, params object[] args)
		{
			MethodInfo method = Array.Find(m.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic), x => x.Name == message && x.GetParameters().Length == args.Length);
			if (method == null)
				return;
			object result = method.Invoke(m, args);
			if (result is IEnumerator routine)
				Resume(routine);
		}

		//moves the rigidbodies by their forces, then tells triggers which bodies entered, stay or left
		static void Step()
		{
			List<Rigidbody> bodies = components.FindAll(c => c is Rigidbody).ConvertAll(c => (Rigidbody)c);
			foreach (Rigidbody body in bodies)
			{
				body.velocity += body.force * Time.deltaTime;
				body.force = Vector3.zero;
				body.transform.position += body.velocity * Time.deltaTime;
			}
			List<Collider> triggers = components.FindAll(c => c is Collider t && t.isTrigger).ConvertAll(c => (Collider)c);
			foreach (Rigidbody body in bodies)
			{
				Collider box = body.collider;
				if (!box)
					continue;
				foreach (Collider trigger in triggers)
				{
					if (trigger.gameObject == body.gameObject)
						continue;
					bool inside = box.Overlaps(trigger);
					bool was = touching.Contains((box, trigger));
					string message = inside ? (was ? "OnTriggerStay" : "OnTriggerEnter") : (was ? "OnTriggerExit" : null);
					if (inside)
						touching.Add((box, trigger));
					else
						touching.Remove((box, trigger));
					if (message != null)
						foreach (Component c in trigger.gameObject.components.ToArray())
							if (c is MonoBehaviour m)
								Send(m, message, box);
				}
			}
		}
	}
}
