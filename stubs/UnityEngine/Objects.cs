// A stand-in for the Unity engine: objects, components and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Only a null reference converts to false here; in Unity a destroyed object also converts
		/// to false.
		/// </summary>
		public static implicit operator bool(Object o)
		{
			return o != null;
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			AddComponent(typeof(Transform));
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name);
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Engine.Added(c);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public Transform transform { get { return (Transform)GetComponent(typeof(Transform)); } }
		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }
		public Collider collider { get { return (Collider)GetComponent(typeof(Collider)); } }
		public GUIText guiText { get { return (GUIText)GetComponent(typeof(GUIText)); } }
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public string name { get { return gameObject.name; } }
		public string tag { get { return gameObject.tag; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
		public GUIText guiText { get { return gameObject.guiText; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			// Writes to the console, where Unity's print sends the message to its log.
			Console.WriteLine(message);
		}

		//runs the routine up to its first yield, then goes on each frame (or at the frame's end)
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(routine);
		}

		public void StartCoroutine_Auto(IEnumerator routine)
		{
			StartCoroutine(routine);
		}
	}

	public sealed class WaitForEndOfFrame
	{
	}
}
