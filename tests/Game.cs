// Each test starts a new game: no saved game, the statics as at a program's start, the example host's
// scene built and its first frame run, and what the scripts print caught.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game
{
	static readonly FieldInfo[] state = typeof(Control).GetFields(BindingFlags.Public | BindingFlags.Static);
	static readonly object[] initial = state.Select(f => Copy(f.GetValue(null))).ToArray();
	protected StringWriter output = new StringWriter();

	static object Copy(object value)
	{
		return value is Array a ? a.Clone() : value;
	}

	protected Game()
	{
		File.Delete("PlayerPrefs.txt");
		Restart();
	}

	//a later run of the program: only the saved game is kept
	protected void Restart()
	{
		for (int i = 0; i < state.Length; i++)
			state[i].SetValue(null, Copy(initial[i]));
		Scene.Build();
		Console.SetOut(output);
		Engine.Frame();
	}

	protected static void Run(params string[] lines)
	{
		foreach (string line in lines)
			Host.Run(line);
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	protected static T Script<T>(string name) where T : Component
	{
		return (T)Find(name).GetComponent(typeof(T));
	}

	protected static void Near(float expected, float actual)
	{
		Assert.InRange(actual, expected - 0.01f, expected + 0.01f);
	}

	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True((expected - actual).magnitude < 0.01f, "expected " + expected + ", got " + actual);
	}

	protected static void Near(Color expected, Color actual)
	{
		Assert.True(Math.Abs(expected.r - actual.r) + Math.Abs(expected.g - actual.g) + Math.Abs(expected.b - actual.b) + Math.Abs(expected.a - actual.a) < 0.01f, "expected " + expected + ", got " + actual);
	}

	//the same rotation, whatever Euler angles name it
	protected static void Turned(Vector3 euler, Quaternion actual)
	{
		Quaternion q = Quaternion.Euler(euler);
		Assert.True(Math.Abs(q.x * actual.x + q.y * actual.y + q.z * actual.z + q.w * actual.w) > 0.9999f, "expected " + euler + ", got " + actual.eulerAngles);
	}
}
