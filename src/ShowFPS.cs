/*
 * Shows an averaged frame rate on the attached GUIText and disables itself if there is none; every
 * updateInterval seconds the mean is written with two decimals.
 */
using System;
using UnityEngine;

[Serializable]
public class ShowFPS : MonoBehaviour
{
	public float updateInterval;

	private float accum;

	private int frames;

	private float timeleft;

	public ShowFPS()
	{
		updateInterval = 0.5f;
	}

	public virtual void Start()
	{
		if (!guiText)
		{
			print("FramesPerSecond needs a GUIText component!");
			enabled = false;
		}
		else
		{
			timeleft = updateInterval;
		}
	}

	public virtual void Update()
	{
		timeleft -= Time.deltaTime;
		// timeScale divided by deltaTime is this frame's rate, so a 0.02 s frame at timeScale 1
		// adds 50.
		accum += Time.timeScale / Time.deltaTime;
		frames++;
		if (timeleft <= 0f)
		{
			guiText.text = (accum / frames).ToString("f2");
			timeleft = updateInterval;
			accum = 0f;
			frames = 0;
		}
	}

	public virtual void Main()
	{
	}
}
