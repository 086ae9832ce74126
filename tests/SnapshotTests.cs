/*
 * Checks the snapshot: the screen's centre square scaled to 512, and bilinear scaling of an odd
 * size.
 */
using UnityEngine;
using Xunit;

public class SnapshotTests : Game
{
	static Color ScreenPixel(int x, int y)
	{
		return Screen.pixels[y * Screen.width + x];
	}

	[Fact]
	public void TheSnapshotButtonShowsTheScreensSquareScaledTo512()
	{
		Run("hold snapshotGUI 1", "wait 1");
		Assert.True(Find("Audio_Shutter").audio.isPlaying);
		Texture2D shot = (Texture2D)Find("SnapshotDisplay").renderer.material.mainTexture;
		Assert.Equal(512, shot.width);
		Assert.Equal(512, shot.height);
		Color[] p = shot.GetPixels();
		// The square is the middle 720 columns, from (1280 - 720) / 2 = 280 to 999, over rows 0 to
		// 719, with corners landing on corners.
		Near(ScreenPixel(280, 0), p[0]);
		Near(ScreenPixel(999, 0), p[511]);
		Near(ScreenPixel(280, 719), p[511 * 512]);
		Near(ScreenPixel(999, 719), p[512 * 512 - 1]);
		Near(Color.Lerp(ScreenPixel(280, 0), ScreenPixel(999, 719), 0.5f), Color.Lerp(p[255 * 512 + 255], p[256 * 512 + 256], 0.5f));
	}

	[Fact]
	public void AnOddSizeLeavesNoRowUnscaled()
	{
		Texture2D tex = new Texture2D(3, 2);
		tex.SetPixels(new Color[] { new Color(0, 0, 0), new Color(.5f, 0, 0), new Color(1, 0, 0), new Color(0, 1, 0), new Color(.5f, 1, 0), new Color(1, 1, 0) });
		TextureScale.Bilinear(tex, 5, 7);
		Color[] p = tex.GetPixels();
		Assert.Equal(35, p.Length);
		for (int y = 0; y < 7; y++)
			for (int x = 0; x < 5; x++)
				Near(new Color(x / 4f, y / 6f, 0), p[y * 5 + x]);
	}
}
