/*
 * Turns the renderers of inspector-assigned object groups on or off by area name. myLOD hides one
 * cave group and shows another in a single call, while showHide sets any of the five groups to a
 * given visibility. Only the renderer on each object is touched, so its colliders and scripts keep
 * running. Names must match the exact lowercase strings, and an unknown name changes nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class AreaVisibilityToggle : MonoBehaviour
{
	/// <summary>
	/// Each array lists the scene objects that one area name controls, and entries may be left
	/// empty.
	/// </summary>
	public GameObject[] Cave01;

	public GameObject[] Cave02;

	public GameObject[] Cave03;

	public GameObject[] Factory;

	public GameObject[] Maze;

	/// <summary>
	/// Only cave01, cave02 and cave03 are recognised here, so factory and maze need showHide.
	/// Hiding runs before showing, so passing cave02 for both leaves cave02 visible.
	/// </summary>
	public virtual void myLOD(string areaToHide, string areaToShow)
	{
		print(areaToHide);
		print(areaToShow);
		if (areaToHide == "cave01")
		{
			int index = 0;
			GameObject[] objects = Cave01;
			int count = objects.Length;
			while (index < count)
			{
				// Null or destroyed entries and objects without a renderer are skipped, so gaps in
				// the array are tolerated.
				if (objects[index] && objects[index].transform.renderer)
				{
					objects[index].transform.renderer.enabled = false;
				}
				index++;
			}
		}
		if (areaToHide == "cave02")
		{
			int index = 0;
			GameObject[] objects = Cave02;
			int count = objects.Length;
			while (index < count)
			{
				if (objects[index] && objects[index].transform.renderer)
				{
					objects[index].transform.renderer.enabled = false;
				}
				index++;
			}
		}
		if (areaToHide == "cave03")
		{
			int index = 0;
			GameObject[] objects = Cave03;
			int count = objects.Length;
			while (index < count)
			{
				if (objects[index] && objects[index].transform.renderer)
				{
					objects[index].transform.renderer.enabled = false;
				}
				index++;
			}
		}
		if (areaToShow == "cave01")
		{
			int index = 0;
			GameObject[] objects = Cave01;
			int count = objects.Length;
			while (index < count)
			{
				if (objects[index] && objects[index].transform.renderer)
				{
					objects[index].transform.renderer.enabled = true;
				}
				index++;
			}
		}
		if (areaToShow == "cave02")
		{
			int index = 0;
			GameObject[] objects = Cave02;
			int count = objects.Length;
			while (index < count)
			{
				if (objects[index] && objects[index].transform.renderer)
				{
					objects[index].transform.renderer.enabled = true;
				}
				index++;
			}
		}
		if (areaToShow == "cave03")
		{
			int index = 0;
			GameObject[] objects = Cave03;
			int count = objects.Length;
			while (index < count)
			{
				if (objects[index] && objects[index].transform.renderer)
				{
					objects[index].transform.renderer.enabled = true;
				}
				index++;
			}
		}
	}

	/// <summary>
	/// The show flag decides the result for the named group: true makes every renderer visible and
	/// false hides them. The checks are separate ifs, but at most one name can match.
	/// </summary>
	public virtual void showHide(string group, bool show)
	{
		if (group == "cave01")
		{
			int index = 0;
			GameObject[] objects = Cave01;
			int count = objects.Length;
			while (index < count)
			{
				if (objects[index] && objects[index].transform.renderer)
				{
					objects[index].transform.renderer.enabled = show;
				}
				index++;
			}
		}
		if (group == "cave02")
		{
			int index = 0;
			GameObject[] objects = Cave02;
			int count = objects.Length;
			while (index < count)
			{
				if (objects[index] && objects[index].transform.renderer)
				{
					objects[index].transform.renderer.enabled = show;
				}
				index++;
			}
		}
		if (group == "cave03")
		{
			int index = 0;
			GameObject[] objects = Cave03;
			int count = objects.Length;
			while (index < count)
			{
				if (objects[index] && objects[index].transform.renderer)
				{
					objects[index].transform.renderer.enabled = show;
				}
				index++;
			}
		}
		if (group == "factory")
		{
			int index = 0;
			GameObject[] objects = Factory;
			int count = objects.Length;
			while (index < count)
			{
				if (objects[index] && objects[index].transform.renderer)
				{
					objects[index].transform.renderer.enabled = show;
				}
				index++;
			}
		}
		if (group == "maze")
		{
			int index = 0;
			GameObject[] objects = Maze;
			int count = objects.Length;
			while (index < count)
			{
				if (objects[index] && objects[index].transform.renderer)
				{
					objects[index].transform.renderer.enabled = show;
				}
				index++;
			}
		}
	}

	public virtual void Main()
	{
	}
}
