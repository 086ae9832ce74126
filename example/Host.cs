// The example host's input: each line a touch, a key, a walk, a wait or a look at an object, played
// through the engine stand-in's frame loop.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Host
{
	public static void Run(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		string name = line.Trim().Substring(w[0].Length).Trim();
		int n;
		float dx = 0, dy = 0;
		if (w[0] == "tap" && GameObject.Find(name))
			Tap(name);
		else if (w[0] == "hold" && w.Length == 3 && GameObject.Find(w[1]) && int.TryParse(w[2], out n))
			Hold(w[1], n);
		else if (w[0] == "drag" && w.Length == 4 && Number(w[1], out dx) && Number(w[2], out dy) && int.TryParse(w[3], out n))
			Drag(dx, dy, n);
		else if (w[0] == "key" && w.Length == 3 && int.TryParse(w[2], out n))
			Key(w[1], n);
		else if (w[0] == "walk" && GameObject.Find(name))
			Walk(name);
		else if (w[0] == "wait" && w.Length == 2 && int.TryParse(w[1], out n))
			Wait(n);
		else if (w[0] == "show" && GameObject.Find(name))
			Show(name);
		else
			Console.WriteLine("unknown line, skipped: " + line);
	}

	static bool Number(string s, out float f)
	{
		return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f);
	}

	//a touch begins where the object is seen through the active camera, then ends
	public static void Tap(string name)
	{
		Camera camera = Control.mainCamera.enabled ? Control.mainCamera : Control.endCamera;
		Vector3 p = camera.WorldToScreenPoint(GameObject.Find(name).transform.position);
		Touch(new Vector2(p.x, p.y), TouchPhase.Began);
		Touch(new Vector2(p.x, p.y), TouchPhase.Ended);
	}

	//a touch held on an on-screen button
	public static void Hold(string name, int frames)
	{
		Rect r = ((GUITexture)GameObject.Find(name).GetComponent(typeof(GUITexture))).pixelInset;
		Vector2 p = new Vector2(r.x + r.width / 2, r.y + r.height / 2);
		Touch(p, TouchPhase.Began);
		for (int i = 1; i < frames; i++)
			Touch(p, TouchPhase.Stationary);
		Touch(p, TouchPhase.Ended);
	}

	//a finger drawn from the screen's centre
	public static void Drag(float dx, float dy, int frames)
	{
		Vector2 centre = new Vector2(Screen.width / 2, Screen.height / 2);
		Touch(centre, TouchPhase.Began);
		for (int i = 1; i <= frames; i++)
			Touch(new Vector2(centre.x + dx * i / frames, centre.y + dy * i / frames), TouchPhase.Moved);
		Touch(new Vector2(centre.x + dx, centre.y + dy), TouchPhase.Ended);
	}

	static void Touch(Vector2 position, TouchPhase phase)
	{
		Input.touches = new Touch[] { new Touch { position = position, phase = phase } };
		Engine.Frame();
		Input.touches = new Touch[0];
	}

	public static void Key(string key, int frames)
	{
		Input.keys.Add(key);
		Wait(frames);
		Input.keys.Remove(key);
	}

	//the player is put inside the object's box, as if it walked there
	public static void Walk(string name)
	{
		Control.player.transform.position = GameObject.Find(name).transform.position;
		Engine.Frame();
	}

	public static void Wait(int frames)
	{
		for (int i = 0; i < frames; i++)
			Engine.Frame();
	}

	//the object as the screen would show it
	public static void Show(string name)
	{
		GameObject o = GameObject.Find(name);
		List<string> parts = new List<string>();
		parts.Add("position " + o.transform.position);
		parts.Add("rotation " + o.transform.eulerAngles);
		if (o.renderer)
		{
			parts.Add("renderer " + (o.renderer.enabled ? "on" : "off"));
			foreach (KeyValuePair<string, object> v in o.renderer.material.values)
				parts.Add(v.Key + " " + Convert.ToString(v.Value, CultureInfo.InvariantCulture));
		}
		GUITexture button = (GUITexture)o.GetComponent(typeof(GUITexture));
		if (button)
		{
			Rect r = button.pixelInset;
			parts.Add(string.Format(CultureInfo.InvariantCulture, "pixelInset ({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r.x, r.y, r.width, r.height));
			parts.Add("button " + (button.enabled ? "on" : "off"));
		}
		if (o.audio)
			parts.Add("sound " + (o.audio.isPlaying ? "playing" : "silent"));
		if (o.guiText)
			parts.Add("text \"" + o.guiText.text + "\"");
		Console.WriteLine(name + ": " + string.Join(", ", parts));
	}
}
