/*
 * Checks start-up and persistence through the Game test base. Each test drives the scene, reads
 * the shared Control state and the objects' renderers and transforms, and uses Restart to begin a
 * fresh run. That run must load and show whatever was saved before it.
 */
using UnityEngine;
using Xunit;

public class StartAndSaveTests : Game
{
	[Fact]
	public void FirstStartFindsThePlayerAndCamerasAndKeepsTheInitialState()
	{
		// On a first run nothing has been saved, so the output must not mention loading, and
		// holder 1 starts out holding "b".
		Assert.DoesNotContain("Loading", output.ToString());
		Assert.Same(Find("_Player"), Control.player);
		Assert.Same(Find("Main Camera").GetComponent(typeof(Camera)), Control.mainCamera);
		Assert.Same(Find("End Camera").GetComponent(typeof(Camera)), Control.endCamera);
		Assert.Equal("cave01", Control.location);
		Assert.Equal("b", Control.crystalHolder[1]);
	}

	[Fact]
	public void ADiscTurnSavesAndALaterRunRestoresIt()
	{
		// Tapping the holder button turns the disc, and the wait of 60 gives the turn time to
		// finish and be saved.
		Run("tap FactoryCrystalHolderButtonTrigger011", "wait 60");
		Assert.Contains("Saving", output.ToString());
		Restart();
		Assert.Contains("Loading", output.ToString());
		// After the restart the saved turn must come back as state 1 for disc 1. The pipe must be
		// rotated to (180, 180, 0) and carry the first lightmap from SaveLoad, while holder 1
		// keeps its starting "b".
		Assert.Equal(1, Control.currentState[1]);
		Turned(new Vector3(180, 180, 0), Find("FactoryPipe01").transform.rotation);
		Assert.Same(Script<SaveLoad>("_Manager").lightmaps[0], Find("FactoryPipe01").renderer.material.GetTexture("_LightMap"));
		Assert.Equal("b", Control.crystalHolder[1]);
	}

	[Fact]
	public void SaveThenGameLoadRoundTripsTheState()
	{
		// Each field set here goes through Save and must reappear after Restart, both in Control
		// and in how the scene shows it.
		Control.location = "maze";
		Control.door1Button[2] = true;
		Control.valveCurrentState[3] = 3;
		Control.crystalHolder[5] = "b";
		Control.playerCrystal = "r";
		Control.isCaveTunnelLit = true;
		Control.simpleControls = true;
		Control.walkSpeed = 0.75f;
		Control.SphereRoomBallColor = new Vector3(0.1f, 0.2f, 0.3f);
		Control.player.transform.position = new Vector3(3, 1, 4);
		Script<SaveLoad>("_Manager").Save();
		Restart();

		// The restored location is expected to be cave02 even though maze was assigned. The player
		// comes back 0.5 higher than saved, at y 1.5 instead of 1.
		Assert.Equal("cave02", Control.location);
		Assert.False(Find("Cave01Area").renderer.enabled);
		Assert.True(Find("Cave02Area").renderer.enabled);
		Near(new Vector3(3, 1.5f, 4), Control.player.transform.position);
		Assert.True(Control.door1Button[2]);
		Near(new Color(1, .585f, .25f, 1), Find("Door1Button002").renderer.materials[0].GetColor("_Color"));
		// Valve state 3 is expected to show as a 240-degree turn about z. Holder 5's "b" must show
		// crystal 005b and hide 005r.
		Turned(new Vector3(0, 0, 240), Find("Valve303").transform.localRotation);
		Assert.Equal("b", Control.crystalHolder[5]);
		Assert.True(Find("FactoryCrystal005b").renderer.enabled);
		Assert.False(Find("FactoryCrystal005r").renderer.enabled);
		// The "r" player crystal is expected to show as inventory texture offset (0.5, 0.5).
		Assert.Equal(new Vector2(.5f, .5f), Find("Inventory").renderer.materials[0].GetTextureOffset("_MainTex"));
		Assert.True(Control.isCaveTunnelLit);
		Assert.Equal(1f, Find("CaveTunnel").renderer.material.GetFloat("_FadeValue"));
		// Simple controls are expected to enable the Forward button, and walk speed 0.75 to show
		// as WalkCheck2 offset (0.11, 0).
		Assert.True(Script<GUITexture>("Forward").enabled);
		Assert.Equal(new Vector2(.11f, 0), Find("WalkCheck2").renderer.materials[0].GetTextureOffset("_MainTex"));
		Near(new Color(0.1f, 0.2f, 0.3f), Find("SphereRoomBall").renderer.material.GetColor("_Color"));
	}
}
