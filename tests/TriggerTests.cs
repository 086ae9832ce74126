/*
 * Exercises the scene's trigger volumes and area visibility by walking the player into named
 * objects, tapping them or waiting. Each test then reads Control state, transforms, velocities,
 * renderer flags and the logged output. Shown treats an area as visible when its renderer is
 * enabled, and every area assertion relies on that.
 */
using UnityEngine;
using Xunit;

public class TriggerTests : Game
{
	static bool Shown(string area)
	{
		return Find(area).renderer.enabled;
	}

	[Fact]
	public void WalkingThroughTheLodTriggersChangesAreaAndLocation()
	{
		Run("walk LODtrigger001");
		Assert.False(Shown("Cave01Area"));
		Assert.Equal("cave02", Control.location);
		// Cave02Area is turned back on by hand so that the double trigger can be seen hiding it
		// while it shows Cave03Area.
		Find("Cave02Area").renderer.enabled = true;
		Run("walk LODdoubleTrigger001");
		Assert.False(Shown("Cave02Area"));
		Assert.True(Shown("Cave03Area"));
	}

	[Fact]
	public void TheAreaNamesThatShowHideAndMyLodKnow()
	{
		AreaVisibilityToggle areas = Script<AreaVisibilityToggle>("_Manager");
		foreach (string name in new[] { "cave01", "cave02", "cave03", "factory", "maze" })
			areas.showHide(name, false);
		Assert.False(Shown("Cave01Area") || Shown("Cave02Area") || Shown("Cave03Area") || Shown("FactoryArea") || Shown("MazeArea"));
		areas.showHide("Factory", true);
		// With these two different names, myLOD is expected to leave both factory and maze hidden.
		// With the same name it shows that area, and going from cave02 to cave03 hides the first
		// and shows the second.
		areas.myLOD("factory", "maze");
		Assert.False(Shown("FactoryArea") || Shown("MazeArea"));
		areas.myLOD("cave02", "cave02");
		Assert.True(Shown("Cave02Area"));
		areas.myLOD("cave02", "cave03");
		Assert.False(Shown("Cave02Area"));
		Assert.True(Shown("Cave03Area"));
	}

	[Fact]
	public void StepStonesRecordTheOrderNewestFirstWithoutRepeats()
	{
		// Trace: stone 1 gives [1] and stone 2 gives [2,1]. Start adds nothing, and stone 2 again
		// is not repeated. Stone 1 then gives [1,2,1], with the newest at index 0 and unused slots
		// left at 0.
		Run("walk StepStone1", "walk StepStone2", "walk Start", "walk StepStone2", "walk StepStone1");
		Assert.Equal(new[] { 1, 2, 1, 0, 0, 0, 0, 0, 0 }, Control.stepStoneOrder);
		// Eight more alternating steps fill all nine slots and push older entries off the end. The
		// last step is stone 1, so index 0 holds 1.
		for (int i = 0; i < 8; i++)
			Run(i % 2 == 0 ? "walk StepStone2" : "walk StepStone1");
		Assert.Equal(new[] { 1, 2, 1, 2, 1, 2, 1, 2, 1 }, Control.stepStoneOrder);
	}

	[Fact]
	public void TheWaterfallGateOpensOnce()
	{
		Run("walk WaterfallGate", "wait 110");
		Assert.Equal(1, Control.gateToWaterfall);
		Near(new Vector3(0, -2.6f, 0), Find("PipeBlock").transform.position);
		// With the block moved away by hand, leaving via Start and passing the gate again must
		// leave it in place once gateToWaterfall is 1.
		Find("PipeBlock").transform.position = new Vector3(0, 100, 0);
		Run("walk Start", "walk WaterfallGate", "wait 110");
		Near(new Vector3(0, 100, 0), Find("PipeBlock").transform.position);
	}

	[Fact]
	public void TheEndSequenceThenTheLinkOnTheEndScreen()
	{
		Run("walk ToBeContinued");
		Assert.True(Control.endGame);
		Assert.False(Control.mainCamera.enabled);
		Assert.True(Control.endCamera.enabled);
		// The ending moves the player to a fixed spot, swaps to the end camera and hides the three
		// on-screen buttons. After the wait of 110, the text and the Ep3000 link are expected to
		// be fully white.
		Near(new Vector3(-78.5f, 16.8f, 164), Control.player.transform.position);
		Assert.False(Script<GUITexture>("Forward").enabled || Script<GUITexture>("Backwards").enabled || Script<GUITexture>("snapshotGUI").enabled);
		Assert.True(Find("Ep3000").renderer.enabled);
		Run("wait 110");
		Near(new Color(1, 1, 1, 1), Find("ToBeContinued").renderer.material.GetColor("_Emissive"));
		Near(new Color(1, 1, 1, 1), Find("Ep3000").renderer.material.GetColor("_Color"));
		// Tapping the link is expected to log an OpenURL call to a market details address.
		Run("tap Ep3000");
		Assert.Contains("OpenURL market://details?id=", output.ToString());
		Assert.Contains("link", output.ToString());
	}

	[Fact]
	public void TheElevatorShaftPushesPlayersAndDynamicBodiesUp()
	{
		GameObject crate = new GameObject("Crate");
		crate.tag = "Dynamic";
		crate.AddComponent<Collider>();
		crate.AddComponent<Rigidbody>();
		GameObject rock = new GameObject("Rock");
		rock.AddComponent<Collider>();
		rock.AddComponent<Rigidbody>();
		// Both bodies sit in the shaft, but only the one tagged Dynamic is expected to be pushed,
		// and the untagged rock keeps a vertical speed of 0.
		crate.transform.position = rock.transform.position = new Vector3(70, 1, 0);
		Run("walk ElevatorShaft", "wait 1");
		// Expected speeds are a rate times 0.02: 50 × 0.02 = 1.0 after the first wait and 55 ×
		// 0.02 = 1.1 after the second, so the push grows between waits.
		Near(50 * 0.02f, Control.player.rigidbody.velocity.y);
		Near(50 * 0.02f, crate.rigidbody.velocity.y);
		Run("wait 1");
		Near(55 * 0.02f, Control.player.rigidbody.velocity.y);
		Assert.Equal(0, rock.rigidbody.velocity.y);
	}

	[Fact]
	public void APipeCarriesThePlayerAndFallingOutOfTheWorldPutsItBack()
	{
		Run("walk FactoryPipe01");
		// Entering the pipe parents the player to it, so moving the pipe carries the player along,
		// and walking to Start unparents it.
		Assert.Same(Find("FactoryPipe01").transform, Control.player.transform.parent);
		Find("FactoryPipe01").transform.position = new Vector3(90, 3, 0);
		Near(new Vector3(90, 3, 0), Control.player.transform.position);
		Run("walk Start");
		Assert.Null(Control.player.transform.parent);
		Control.player.transform.parent = Find("FactoryPipe01").transform;
		// Dropping to y -50 while parented is expected to unparent the player and put it back at y
		// 5, keeping x and z.
		Control.player.transform.position = new Vector3(80, -50, 0);
		Run("wait 1");
		Assert.Null(Control.player.transform.parent);
		Near(new Vector3(80, 5, 0), Control.player.transform.position);
	}

	[Fact]
	public void TheTestTriggerLogsWhatEnters()
	{
		// The trigger is expected to log the name of what entered, here _Player.
		Run("walk TestTrigger");
		Assert.Contains("_Player", output.ToString());
	}
}
