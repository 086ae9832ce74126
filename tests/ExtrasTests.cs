/*
 * Checks the extra scripts: number keys turning pipes, the frame-rate text, the drifting movie
 * camera and a spinning object.
 */
using UnityEngine;
using Xunit;

public class ExtrasTests : Game
{
	[Theory]
	[InlineData("1", "Pipe01", 0, 270, 270)]
	[InlineData("2", "Pipe02", 0, 90, 270)]
	[InlineData("3", "Pipe03", 270, 90, 0)]
	[InlineData("4", "Pipe04", 0, 0, 0)]
	[InlineData("5", "Pipe05", 0, 90, 90)]
	public void KeysTurnTheirPipeAQuarterOneAtATime(string key, string pipe, float x, float y, float z)
	{
		// The second key comes while the first pipe is still turning, so the other pipe must keep
		// a zero rotation.
		Run("key " + key + " 3", "key " + (key == "1" ? "2" : "1") + " 3", "wait 110");
		Turned(new Vector3(x, y, z), Find(pipe).transform.localRotation);
		Assert.Equal("(0, 0, 0)", Find(key == "1" ? "Pipe02" : "Pipe01").transform.localRotation.eulerAngles.ToString());
	}

	[Fact]
	public void ShowFpsWritesTheMeanRateEveryHalfSecond()
	{
		Run("wait 20");
		Assert.Equal("", Script<GUIText>("FPS").text);
		Run("wait 10");
		// 50.00 is the rate for frames of 0.02 s; 20 frames fall short of the half second and 30
		// pass it.
		Assert.Equal("50.00", Script<GUIText>("FPS").text);
	}

	[Fact]
	public void ShowFpsWithoutAGuiTextTurnsItselfOff()
	{
		ShowFPS fps = new GameObject("Bare").AddComponent<ShowFPS>();
		Run("wait 1");
		Assert.False(fps.enabled);
		Assert.Contains("FramesPerSecond needs a GUIText component!", output.ToString());
	}

	[Fact]
	public void TheMovieCameraDriftsAndSimpleRotateSpins()
	{
		Run("wait 50");
		// 51 counts the frame that Restart runs along with the 50 waited.
		Near(new Vector3(0, 0, 51 * 0.02f), Find("MovieCamera").transform.position);
		Vector3 speed = Script<SimpleRotate>("SimpleRotate").speed;
		Turned(speed * (Time.time - Time.deltaTime), Find("SimpleRotate").transform.rotation);
	}
}
