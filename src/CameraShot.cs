/// <summary>
/// Plays a shutter sound, then copies a centered square of the finished frame into a 512 by 512
/// texture and shows it on the display renderer's material.
/// </summary>
[System.Serializable]
public class CameraShot : UnityEngine.MonoBehaviour
{
	public UnityEngine.Renderer display;
	private int screenHeight;
	private int xLocation;
	private UnityEngine.GameObject tGO;
	public virtual void Start()
	{
		screenHeight = UnityEngine.Screen.height;
		// Left edge of that centered square; on a 1024 by 768 screen, (1024 - 768) / 2 = 128.
		xLocation = (UnityEngine.Screen.width - UnityEngine.Screen.height) / 2;
	}
	
	public virtual System.Collections.IEnumerator screenShot()
	{
		tGO = UnityEngine.GameObject.Find("Audio_Shutter");
		tGO.audio.Play();
		yield return new UnityEngine.WaitForEndOfFrame();
		UnityEngine.Texture2D tex = new UnityEngine.Texture2D(screenHeight, screenHeight);
		tex.ReadPixels(new UnityEngine.Rect(xLocation, 0, screenHeight, screenHeight), 0, 0);
		TextureScale.Bilinear(tex, 512, 512);
		tex.Apply();
		display.material.mainTexture = tex;
		UnityEngine.Resources.UnloadUnusedAssets();
	}
}
