/*
 * Checks the player's touch navigation: button layout, walking by held buttons, turning and
 * pitching by drags, and tapping tagged objects in reach.
 */
using UnityEngine;
using Xunit;

public class NavigationTests : Game
{
	[Fact]
	public void ButtonsAreSizedForTheDpiAndShownByTheControlScheme()
	{
		float scale = 326 / 218f;
		GUITexture forward = Script<GUITexture>("Forward"), back = Script<GUITexture>("Backwards"), run = Script<GUITexture>("Run");
		GUITexture menu = Script<GUITexture>("Menu"), snapshot = Script<GUITexture>("snapshotGUI"), fastForward = Script<GUITexture>("FastForward");
		// On the 1280 by 720 screen, the snapshot and menu buttons sit 720 less their height from
		// the bottom, the menu is centred on 640, and fast-forward sits against the right edge.
		Near(165 * scale, forward.pixelInset.width);
		Near(165 * scale, back.pixelInset.height);
		Near(80 * scale, snapshot.pixelInset.width);
		Near(720 - 80 * scale, snapshot.pixelInset.y);
		Near(640 - 40 * scale, menu.pixelInset.x);
		Near(720 - 80 * scale, menu.pixelInset.y);
		Near(1280 - 165 * scale, fastForward.pixelInset.x);
		Assert.False(fastForward.enabled);
		Assert.True(Control.player.rigidbody.freezeRotation);

		//the thumb scheme hides the walk buttons, the simple one shows them, hideGUI hides all five
		Assert.False(forward.enabled || back.enabled || run.enabled);
		Assert.True(menu.enabled && snapshot.enabled);
		Control.simpleControls = true;
		Script<TouchNav>("_Player").setGUI();
		Assert.True(forward.enabled && back.enabled && run.enabled && menu.enabled && snapshot.enabled);
		Script<TouchNav>("_Player").hideGUI();
		Assert.False(forward.enabled || back.enabled || run.enabled || menu.enabled || snapshot.enabled);
	}

	[Fact]
	public void HoldingForwardWalksAndReleasingStopsThePush()
	{
		Run("hold Forward 40");
		float held = Control.player.rigidbody.velocity.z;
		Assert.True(held > 0);
		Assert.True(Control.player.transform.position.z > 0.03f);
		// Releasing stops the push but not the body at once: the test asks only that the speed
		// falls.
		Run("wait 10");
		Assert.True(Control.player.rigidbody.velocity.z < held);
		Run("hold Backwards 40");
		Assert.True(Control.player.rigidbody.velocity.z < 0);
	}

	[Fact]
	public void DraggingTurnsThePlayerAndPitchesTheCameraWithinItsLimits()
	{
		Run("drag 20 0 10");
		float yaw = Control.player.transform.eulerAngles.y;
		Assert.InRange(yaw, 10, 90);
		Run("drag 0 -300 20");
		float pitch = Control.mainCamera.transform.eulerAngles.x;
		Assert.InRange(pitch, 59.9f, 60.1f);
		// eulerAngles gives 0 to 360, so the lower limit of -60 reads as 300; both 300 pixel drags
		// run past the limits.
		Run("drag 0 300 20");
		pitch = Control.mainCamera.transform.eulerAngles.x;
		Assert.InRange(pitch, 299.9f, 300.1f);
	}

	[Fact]
	public void ATapUsesAnInteractiveObjectWithinReachOnly()
	{
		// An untagged valve ignores the tap; once tagged again, it is tapped from (0, 1, -1) and
		// then from the Start spot, giving states 1 and then 2.
		Find("Valve201").tag = "Untagged";
		Run("tap Valve201");
		Find("Valve201").tag = "Interactive";
		Control.player.transform.position = new Vector3(0, 1, -1);
		Run("tap Valve201");
		Assert.Equal(1, Control.valveCurrentState[1]);
		Run("walk Start", "tap Valve201");
		Assert.Equal(2, Control.valveCurrentState[1]);
		Assert.Contains("Valve", output.ToString());
	}
}
