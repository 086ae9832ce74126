// A stand-in for the Unity engine: renderers, materials, textures, cameras, on-screen elements and sound.
// Nothing is drawn: each piece keeps what it is given, so that it can be read back.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = { new Material() };
		public Material material { get { return materials[0]; } }
	}

	public class Material
	{
		//each value under its property name; offsets and scales under the name and " offset" or " scale"
		public SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public void SetFloat(string name, float value) { values[name] = value; }
		public float GetFloat(string name) { return (float)values[name]; }
		public void SetColor(string name, Color value) { values[name] = value; }
		public Color GetColor(string name) { return (Color)values[name]; }
		public void SetTexture(string name, Texture value) { values[name] = value; }
		public Texture GetTexture(string name) { return (Texture)values[name]; }
		public void SetTextureOffset(string name, Vector2 value) { values[name + " offset"] = value; }
		public Vector2 GetTextureOffset(string name) { return (Vector2)values[name + " offset"]; }
		public void SetTextureScale(string name, Vector2 value) { values[name + " scale"] = value; }
		public Vector2 GetTextureScale(string name) { return (Vector2)values[name + " scale"]; }

		public Texture mainTexture
		{
			get { return GetTexture("_MainTex"); }
			set { SetTexture("_MainTex", value); }
		}
	}

	public class Texture : Object
	{
		public int width;
		public int height;

		public override string ToString() { return "Texture " + width + "x" + height; }
	}

	//its pixels row by row from the bottom left, as the engine keeps them
	public class Texture2D : Texture
	{
		Color[] pixels;

		public Texture2D(int width, int height)
		{
			Resize(width, height);
		}

		public Color[] GetPixels() { return (Color[])pixels.Clone(); }
		public void SetPixels(Color[] colors) { pixels = (Color[])colors.Clone(); }

		public bool Resize(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
			return true;
		}

		//copies a part of the screen's pixels into this texture at (destX, destY)
		public void ReadPixels(Rect source, int destX, int destY)
		{
			for (int y = 0; y < (int)source.height; y++)
				for (int x = 0; x < (int)source.width; x++)
					pixels[(destY + y) * width + destX + x] = Screen.pixels[((int)source.y + y) * Screen.width + (int)source.x + x];
		}

		public void Apply()
		{
		}
	}

	public struct Resolution
	{
		public int width;
		public int height;
	}

	//set by the host
	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static float dpi;
		public static Color[] pixels = new Color[width * height];
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }
	}

	//a plain perspective camera looking along its forward axis, 60 degrees high
	public class Camera : Behaviour
	{
		static readonly float tanHalf = (float)Math.Tan(Math.PI / 6);

		public Ray ScreenPointToRay(Vector3 position)
		{
			float aspect = (float)Screen.width / Screen.height;
			Vector3 direction = new Vector3((position.x / Screen.width * 2 - 1) * tanHalf * aspect, (position.y / Screen.height * 2 - 1) * tanHalf, 1);
			return new Ray(transform.position, transform.rotation * direction);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float aspect = (float)Screen.width / Screen.height;
			return new Vector3((local.x / local.z / tanHalf / aspect + 1) / 2 * Screen.width, (local.y / local.z / tanHalf + 1) / 2 * Screen.height, local.z);
		}
	}

	//its pixelInset is in screen pixels
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition)
		{
			return pixelInset.Contains(screenPosition);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}
}
