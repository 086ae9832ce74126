/*
 * Drives the factory puzzle by taps and waits: valves that start the reactors, crystal holders
 * that swap crystals with the player, and buttons that turn or move discs and can carry a locked
 * player. Results are read from Control's statics and from the named objects, and one test
 * restarts the game to see a saved pipe angle come back.
 */
using UnityEngine;
using Xunit;

public class FactoryTests : Game
{
	[Fact]
	public void AFactoryValveFadesOnAndTheSixthStartsTheReactorsOnce()
	{
		for (int i = 1; i <= 5; i++)
			Run("tap FactoryValve00" + i);
		Run("wait 60");
		Assert.True(Control.isFactoryValveOn[5]);
		Near(new Color(0.9f, 0.9f, 0.9f), Find("FactoryValve005").renderer.material.GetColor("_Color"));
		Assert.False(Control.isReactorsOn);
		Assert.False(Find("Audio_Reactor1").audio.isPlaying);

		Run("tap FactoryValve006", "wait 60");
		Assert.True(Control.isReactorsOn);
		Assert.True(Control.isCollectorBeamOn[0]);
		Assert.True(Find("Audio_Reactor6").audio.isPlaying);
		Assert.Equal(1f, Find("Klunas2003").renderer.material.GetFloat("_FadeValue"));
		Assert.Equal(new Vector2(1, 1), Find("SymbolScreenMain").renderer.material.GetTextureScale("_MainTex"));
		Near(new Vector3(0, 0, -1.85f), Find("Tram").transform.localPosition);
		// Moving the tram and calling Check again proves that the reactor start runs once: the
		// tram stays where the test put it.
		Find("Tram").transform.localPosition = new Vector3(0, 100, 0);
		Script<Control>("_Manager").Check();
		Near(new Vector3(0, 100, 0), Find("Tram").transform.localPosition);
	}

	[Fact]
	public void TouchingAHolderSwapsCrystalsWithThePlayer()
	{
		Run("tap FactoryCrystalHolderCrystalTrigger001");
		// At the start holder 1 has the blue crystal and the player none, so a touch hands the
		// player blue and empties the holder.
		Assert.Equal("b", Control.playerCrystal);
		Assert.Equal("", Control.crystalHolder[1]);
		Assert.False(Find("FactoryCrystal001b").renderer.enabled);
		Assert.Equal("Untagged", Find("FactoryCrystalHolderButtonTrigger011").tag);
		Assert.Equal(new Vector2(0.5f, 0), Find("Inventory").renderer.materials[0].GetTextureOffset("_MainTex"));
		Assert.True(Find("FactoryCrystalHolderCrystalTrigger001").audio.isPlaying);
	}

	/// <summary>
	/// In every row the holder and the player swap crystals; the beam fades to 0.4 and the button
	/// is tagged Interactive only when the holder ends with blue, the red or blue crystal shows
	/// only while the holder has it, and the icon offset is (0.5, 0.5) for red, (0.5, 0) for blue
	/// and (0, 0) for none.
	/// </summary>
	[Theory]
	[InlineData("r", "b", "b", "r", false, true, 0.4f, "Interactive", 0.5f, 0.5f)]
	[InlineData("r", "", "", "r", false, false, 1f, "Untagged", 0.5f, 0.5f)]
	[InlineData("b", "r", "r", "b", true, false, 1f, "Untagged", 0.5f, 0f)]
	[InlineData("b", "", "", "b", false, false, 1f, "Untagged", 0.5f, 0f)]
	[InlineData("", "r", "r", "", true, false, 1f, "Untagged", 0f, 0f)]
	[InlineData("", "b", "b", "", false, true, 0.4f, "Interactive", 0f, 0f)]
	public void TheSixCasesOfAHolder(string holder, string player, string holderAfter, string playerAfter, bool red, bool blue, float fade, string tag, float iconX, float iconY)
	{
		Control.crystalHolder[1] = holder;
		Control.playerCrystal = player;
		Script<FactoryCrystalHolderCrystalTrigger>("FactoryCrystalHolderCrystalTrigger001").Touched();
		Assert.Equal((holderAfter, playerAfter), (Control.crystalHolder[1], Control.playerCrystal));
		Assert.Equal((red, blue), (Find("FactoryCrystal001r").renderer.enabled, Find("FactoryCrystal001b").renderer.enabled));
		Assert.Equal(fade, Find("FactoryCrystalHolderBeam001").renderer.material.GetFloat("_Fade"));
		Assert.Equal(tag, Find("FactoryCrystalHolderButtonTrigger011").tag);
		Assert.Equal(new Vector2(iconX, iconY), Find("Inventory").renderer.materials[0].GetTextureOffset("_MainTex"));
	}

	[Fact]
	public void ABeamButtonTurnsItsDiscThroughItsStates()
	{
		FactoryCrystalHolderButtonTrigger button = Script<FactoryCrystalHolderButtonTrigger>("FactoryCrystalHolderButtonTrigger011");
		// Two taps and one wait reach only state 1: the tap made while the disc turns is not
		// taken.
		Run("tap FactoryCrystalHolderButtonTrigger011", "tap FactoryCrystalHolderButtonTrigger011", "wait 60");
		Assert.Equal((1, 2), (Control.currentState[1], Control.nextState[1]));
		Turned(new Vector3(180, 180, 0), Find("FactoryPipe01").transform.rotation);
		Assert.True(Find("FactoryPipe01").audio.isPlaying);
		Assert.Same(button.lightmaps[0], Find("FactoryPipe01").renderer.material.GetTexture("_LightMap"));
		Assert.Same(button.lightmaps[1], Find("FactoryPipe01").renderer.material.GetTexture("_LightMap2"));
		// Two more completed turns bring the state back to 0, so the button cycles through three
		// states.
		Run("tap FactoryCrystalHolderButtonTrigger011", "wait 60", "tap FactoryCrystalHolderButtonTrigger011", "wait 60");
		Assert.Equal((0, 1), (Control.currentState[1], Control.nextState[1]));
		Turned(new Vector3(270, 180, 0), Find("FactoryPipe01").transform.rotation);
		Assert.Same(button.lightmaps[0], Find("FactoryPipe01").renderer.material.GetTexture("_LightMap2"));
	}

	[Fact]
	public void ButtonsWaitForTheirCrystal()
	{
		// Red in holder 1 and holder 4 as at start: neither disc moves and nothing is saved, while
		// the earlier test turns 011 with the starting blue crystal.
		Control.crystalHolder[1] = "r";
		Script<FactoryCrystalHolderButtonTrigger>("FactoryCrystalHolderButtonTrigger011").Touched();
		Script<FactoryCrystalHolderButtonTrigger>("FactoryCrystalHolderButtonTrigger014").Touched();
		Run("wait 60");
		Assert.Equal(0, Control.currentState[1]);
		Assert.Equal(0, Control.currentState[4]);
		Assert.DoesNotContain("Saving", output.ToString());
	}

	[Fact]
	public void ARotatingDiscCarriesAPlayerLockedToIt()
	{
		FactoryCrystalHolderButtonTrigger button = Script<FactoryCrystalHolderButtonTrigger>("FactoryCrystalHolderButtonTrigger011");
		button.lockPlayer = true;
		// A locked player is parented to the disc while it turns, and the parent setter keeps its
		// world pose, so the turn carries it from (90, 1, 1) to (90, 0, 0).
		Control.player.transform.position = new Vector3(90, 1, 1);
		button.Touched();
		Run("wait 25");
		Assert.Same(Find("FactoryPipe01").transform, Control.player.transform.parent);
		Run("wait 35");
		Assert.Null(Control.player.transform.parent);
		Near(new Vector3(90, 0, 0), Control.player.transform.position);
	}

	[Fact]
	public void AMovingDiscCarriesAPlayerAboveTheGroundThenReleasesIt()
	{
		Control.crystalHolder[4] = "r";
		FactoryCrystalHolderButtonTrigger button = Script<FactoryCrystalHolderButtonTrigger>("FactoryCrystalHolderButtonTrigger014");
		Run("tap FactoryCrystalHolderButtonTrigger014", "wait 60");
		Near(new Vector3(-111.5f, 13.5f, 119.5f), Find("FactoryPipe02").transform.position);
		Near(new Vector3(0, 1, 0), Control.player.transform.position);
		// The player stands 1 above the disc and ends 8 lower, at 6.5, unparented, with the state
		// back to 0.
		Control.player.transform.position = new Vector3(-111.5f, 14.5f, 119.5f);
		button.Touched();
		Run("wait 25");
		Assert.Same(Find("FactoryPipe02").transform, Control.player.transform.parent);
		Run("wait 35");
		Near(new Vector3(-111.5f, 6.5f, 119.5f), Control.player.transform.position);
		Assert.Null(Control.player.transform.parent);
		Assert.Equal(0, Control.currentState[4]);
	}

	[Fact]
	public void Pipe04TurnsByItsStepSavesAndIsRestored()
	{
		// The second tap falls during the turn, so one 90 degree step is taken; its collision twin
		// turns with it.
		Run("tap FactoryPipeTriggerLocal001", "tap FactoryPipeTriggerLocal001", "wait 110");
		Near(new Vector3(0, 90, 0), Control.Pipe04Rotation);
		Turned(new Vector3(0, 90, 0), Find("FactoryPipe04").transform.rotation);
		Turned(new Vector3(0, 90, 0), Find("FactoryPipe04collision2").transform.rotation);
		Assert.Contains("Saving", output.ToString());
		// Restart keeps only the saved game, so the restored angle must come from what was saved.
		Restart();
		Near(new Vector3(0, 90, 0), Control.Pipe04Rotation);
		Turned(new Vector3(0, 90, 0), Find("FactoryPipe04").transform.rotation);
	}
}
