// The example host's scene, built in code as the engine would load it: the manager, the player with its
// cameras and on-screen buttons, one of each scripted piece, and a blank placeholder (a renderer, a sound
// and a box) for every object that the scripts look up by name.
using UnityEngine;

/// <summary>
/// Build creates the whole scene in one call; Find, Placeholder, Touchable, Trigger and Button are
/// the helpers it uses to make each object.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Build splits this on single spaces and makes one placeholder per word, all parked at (0,
	/// 100, 0), far above the player's start at height 1. Start and FactoryPipe02 are then moved
	/// out of that pile.
	/// </summary>
	const string Placeholders = "3DCheckPoint ArrowsCheck Audio_Reactor1 Audio_Reactor2 Audio_Reactor3 Audio_Reactor4 Audio_Reactor5 " +
		"Audio_Reactor6 Audio_RoomBeam Audio_Shutter CCCheckPoint CaveTunnel CaveTunnelGround " +
		"CollectorRotator1 CollectorRotator2 CollectorRotator3 CollectorRotator4 CollectorRotator5 " +
		"CollectorSlider1 CollectorSlider2 CollectorSlider3 CollectorSlider4 CollectorSlider5 Door1Button002 " +
		"Door1Button003 Door1Button004 Door1Button005 Door1Button006 Door1in Door2in Dot002 Dot003 Dot004 " +
		"Dot005 Dot006 Dot007 Dot008 Dot009 Dot010 Dot011 Dot012 Elevator02 FactoryCrystal001b " +
		"FactoryCrystal001r FactoryCrystal002b FactoryCrystal002r FactoryCrystal004b FactoryCrystal004r " +
		"FactoryCrystal005b FactoryCrystal005r FactoryCrystal006b FactoryCrystal006r " +
		"FactoryCrystalHolderBeam001 FactoryCrystalHolderBeam002 FactoryCrystalHolderBeam004 " +
		"FactoryCrystalHolderBeam005+6 FactoryCrystalHolderButtonTrigger012 FactoryEntranceDoor " +
		"FactoryGround1 FactoryGround2 FactoryGround3 FactoryPipe02 FactoryPipe03 FactoryPipe04 " +
		"FactoryPipe04collision2 GroundGlow GroundLayer01 GroundLayer03 GroundLayer04 GroundLayer05 " +
		"HoloRoomDoor Inventory InvertXcheck InvertYcheck Klunas2001 Klunas2002 Klunas2003 Klunas2004 " +
		"Klunas2005 Klunas2006 KlunasHotRods LightCone1 LightCone2 LightCone3 LightCone4 LightCone5 " +
		"Pipe01 Pipe02 Pipe03 Pipe04 Pipe05 PipeBlock Pipes01 SphereRoomBall SphereRoomGlow1 SphereRoomGlow2 " +
		"SphereRoomGlow3 SphereRoomGlow4 SphereRoomGlow5 SphereRoomPipes SymbolScreenMain ThumbCheck Tram " +
		"TunnelLights TurnCheck1 TurnCheck2 TurnCheck3 TurnCheck4 TurnCheck5 Valve202 Valve304 Valve305 " +
		"Valve306 Valve307 Valve308 Valve309 Valve310 Valve411 Valve412 Vignetting Vignetting2 VignettingM " +
		"VignettingM2 VignettingT VignettingT2 WalkCheck1 WalkCheck2 WalkCheck3 WalkCheck4 WalkCheck5 Wall " +
		"blockCube Start SnapshotDisplay Cave01Area Cave02Area Cave03Area FactoryArea MazeArea";

	/// <summary>
	/// Grid slot for the next Touchable. It counts the Touchable calls and is set back to 0 in
	/// Build before the first one, so a second Build lays the pieces out from the first slot again.
	/// </summary>
	static int touchables;

	/// <summary>
	/// Objects made here get no Awake or Start until the next Engine.Frame, and then in the order
	/// their components were added, so every field set below is in place when the scripts first
	/// run.
	/// </summary>
	public static void Build()
	{
		// Clears the objects, the clock, the input and PlayerPrefs' cached reading left from any
		// earlier build, before anything is added.
		Engine.Reset();
		Screen.width = 1280;
		Screen.height = 720;
		Screen.dpi = 326;
		Screen.pixels = new Color[Screen.width * Screen.height];
		// Fills the screen's pixels row by row at y * width + x. Red goes from 0 at x 0 to 1 at x
		// 1279, green goes from 0 at y 0 to 1 at y 719, and blue stays 0.5, so pixel (640, 360)
		// gets about (0.5, 0.5, 0.5).
		for (int y = 0; y < Screen.height; y++)
			for (int x = 0; x < Screen.width; x++)
				Screen.pixels[y * Screen.width + x] = new Color(x / (Screen.width - 1f), y / (Screen.height - 1f), 0.5f);
		foreach (string name in Placeholders.Split(' '))
			Placeholder(name, new Vector3(0, 100, 0));
		Find("Start").transform.position = new Vector3(0, 1, 0);
		// Matches state[0] of the collector 4 disc set up below, so its first move starts from
		// where the pipe stands.
		Find("FactoryPipe02").transform.position = new Vector3(-111.5f, 5.5f, 119.5f);

		//the player, its cameras and on-screen buttons
		GameObject player = new GameObject("_Player");
		player.tag = "Player";
		player.transform.position = new Vector3(0, 1, 0);
		// Engine.Step tests a body against triggers only when it has both a Rigidbody and a
		// collider, so the player needs both to set off the triggers below.
		player.AddComponent<Collider>().size = new Vector3(1, 2, 1);
		player.AddComponent<Rigidbody>();
		GameObject mainCamera = new GameObject("Main Camera");
		mainCamera.AddComponent<Camera>();
		mainCamera.transform.parent = player.transform;
		// Puts the eyes 0.8 above the player, at height 1.8 while the player stands at (0, 1, 0).
		mainCamera.transform.localPosition = new Vector3(0, 0.8f, 0);
		GameObject endCamera = new GameObject("End Camera");
		endCamera.transform.position = new Vector3(-78.5f, 30, 164);
		// Starts disabled, so Host.Tap projects through the main camera until this one is enabled.
		endCamera.AddComponent<Camera>().enabled = false;
		endCamera.AddComponent<Ep3>().endCamera = (Camera)endCamera.GetComponent(typeof(Camera));
		GameObject ep3 = Placeholder("Ep3000", new Vector3(-78.5f, 30, 166));
		ep3.tag = "Interactive";
		ep3.renderer.enabled = false;

		SimpleNav nav = player.AddComponent<SimpleNav>();
		// Buttons get zero-size insets, so the centre that Host.Hold presses is the inset's corner
		// itself, for example (20, 20) for Forward.
		nav.buttonForward = Button("Forward", 20, 20);
		nav.buttonBack = Button("Backwards", 300, 20);
		nav.buttonSnapshot = Button("snapshotGUI", 20, 0);
		nav.buttonMenu = Button("Menu", 0, 0);
		nav.fastForward = Button("FastForward", 0, 20);
		TouchNav touchNav = player.AddComponent<TouchNav>();
		// SimpleNav and TouchNav share the same five button objects. Only TouchNav gets a Run
		// button.
		touchNav.buttonForward = nav.buttonForward;
		touchNav.buttonBack = nav.buttonBack;
		touchNav.buttonRun = Button("Run", 580, 20);
		touchNav.buttonSnapshot = nav.buttonSnapshot;
		touchNav.buttonMenu = nav.buttonMenu;
		touchNav.fastForward = nav.fastForward;
		// SnapshotDisplay is among the placeholders made above, so its renderer already exists
		// here.
		player.AddComponent<CameraShot>().display = Find("SnapshotDisplay").renderer;

		//the touchable pieces, in front of the player within reach
		touchables = 0;
		Valve valve = Touchable("Valve201").AddComponent<Valve>();
		valve.valveNumber = 1;
		valve.angleToRotate = 90;
		valve.connectedTo = new int[] { 1, 2, 3, 4 };
		valve = Touchable("Valve303").AddComponent<Valve>();
		valve.valveNumber = 3;
		valve.angleToRotate = 120;
		valve.connectedTo = new int[] { 1, 2, 3 };
		Sign sign = Touchable("Sign001").AddComponent<Sign>();
		sign.collectorNumber = 1;
		sign.beamObject = Find("SphereRoomGlow1");
		sign.beamObject.renderer.enabled = false;
		sign.r = 0.5f;
		sign.g = 0.25f;
		sign.b = 0.1f;
		//collector 1 stands set: its puzzle is not among these scripts
		Control.isCollectorSet[1] = true;
		// Numbers 1 to 6 match the indices that Control.Check reads from isFactoryValveOn, so
		// turning all six on can bring the reactors on.
		for (int i = 1; i <= 6; i++)
			Touchable("FactoryValve00" + i).AddComponent<FactoryValve>().valveNumber = i;

		// Made before the holder so that holder.beamTrigger can point at it. Its
		// FactoryCrystalHolderButtonTrigger is added to the same object afterwards.
		GameObject beamButton = Touchable("FactoryCrystalHolderButtonTrigger011");
		FactoryCrystalHolderCrystalTrigger holder = Touchable("FactoryCrystalHolderCrystalTrigger001").AddComponent<FactoryCrystalHolderCrystalTrigger>();
		holder.collectorNumber = 1;
		holder.blueCrystal = Find("FactoryCrystal001b");
		holder.redCrystal = Find("FactoryCrystal001r");
		holder.beam = Find("FactoryCrystalHolderBeam001");
		holder.beamTrigger = beamButton;
		holder.inventory = Find("Inventory");
		holder.isBlueIn = true;
		FactoryCrystalHolderButtonTrigger disc = beamButton.AddComponent<FactoryCrystalHolderButtonTrigger>();
		disc.collectorNumber = 1;
		disc.isBeam = true;
		// A trigger box rather than a touchable, placed at x 90 in line with the triggers below.
		// Its rotation is set to state[0], (270, 180, 0), so the first turn starts from the
		// current rotation.
		disc.objectToRotate = Trigger("FactoryPipe01", new Vector3(90, 1, 0));
		disc.objectToRotate.AddComponent<FactoryPipe01>();
		disc.objectToRotate.transform.rotation = Quaternion.Euler(270, 180, 0);
		disc.rotationTime = 1;
		disc.state = new Vector3[] { new Vector3(270, 180, 0), new Vector3(180, 180, 0), new Vector3(90, 180, 0) };
		// One lightmap per state, three for three.
		disc.lightmaps = new Texture[] { new Texture2D(1, 1), new Texture2D(1, 1), new Texture2D(1, 1) };
		disc = Touchable("FactoryCrystalHolderButtonTrigger014").AddComponent<FactoryCrystalHolderButtonTrigger>();
		disc.collectorNumber = 4;
		disc.move = true;
		disc.objectToRotate = Find("FactoryPipe02");
		disc.rotationTime = 1;
		// state[0] equals where Build placed FactoryPipe02; state[1] lies 8 higher on y.
		disc.state = new Vector3[] { new Vector3(-111.5f, 5.5f, 119.5f), new Vector3(-111.5f, 13.5f, 119.5f) };

		Touchable("Door1Button001").AddComponent<Door1Button>().buttonNumber = 1;
		Touchable("Dot001").AddComponent<Dot>().dotNumber = 1;
		Touchable("DoorBackButton001").AddComponent<DoorBackButton>().doorNumber = 1;
		Touchable("ButtonA001").AddComponent<ButtonA>();
		// Each touch adds this step to Control.Pipe04Rotation, so four touches from a zero start
		// add 360 to y.
		Touchable("FactoryPipeTriggerLocal001").AddComponent<FactoryPipeTriggerLocal>().step = new Vector3(0, 90, 0);

		//the triggers, away from the start
		LODtrigger lod = Trigger("LODtrigger001", new Vector3(10, 1, 0)).AddComponent<LODtrigger>();
		lod.groupToHide = "cave01";
		lod.newLoaction = "cave02";
		LODdoubleTrigger lod2 = Trigger("LODdoubleTrigger001", new Vector3(20, 1, 0)).AddComponent<LODdoubleTrigger>();
		lod2.groupToHide = "cave02";
		lod2.groupToShow = "cave03";
		Trigger("StepStone1", new Vector3(30, 1, 0)).AddComponent<StepStoneTrigger>().stoneNumber = 1;
		Trigger("StepStone2", new Vector3(40, 1, 0)).AddComponent<StepStoneTrigger>().stoneNumber = 2;
		Trigger("WaterfallGate", new Vector3(50, 1, 0)).AddComponent<WaterfallGateOpen>().objectToMove = Find("PipeBlock");
		Trigger("ToBeContinued", new Vector3(60, 1, 0)).AddComponent<ToBeContinued>();
		ElevatorCustom elevator = Trigger("ElevatorShaft", new Vector3(70, 1, 0)).AddComponent<ElevatorCustom>();
		elevator.enterUpForce = 50;
		elevator.stayUpForce = 5;
		Trigger("WorldBase", new Vector3(80, -50, 0)).AddComponent<WorldBaseY>().teleportTo = 5;
		Trigger("TestTrigger", new Vector3(100, 1, 0)).AddComponent<test>();

		//the rest
		new GameObject("Pipes").AddComponent<Pipes>();
		GameObject fps = new GameObject("FPS");
		fps.AddComponent<GUIText>();
		fps.AddComponent<ShowFPS>();
		new GameObject("MovieCamera").AddComponent<MovieCamera>().moveSpeed = new Vector3(0, 0, 1);
		new GameObject("SimpleRotate").AddComponent<SimpleRotate>();

		//the manager comes last, so that a saved game is restored after the pieces have started
		GameObject manager = new GameObject("_Manager");
		// Control.Awake looks up _Player, Main Camera and End Camera by name, and all of them are
		// made above. Its Start calls SaveLoad.GameLoad only when PlayerPrefs has a location key.
		manager.AddComponent<Control>();
		manager.AddComponent<SaveLoad>().lightmaps = new Texture[] { new Texture2D(1, 1), new Texture2D(1, 1) };
		AreaVisibilityToggle areas = manager.AddComponent<AreaVisibilityToggle>();
		// Each area list holds the one placeholder of that name.
		areas.Cave01 = new GameObject[] { Find("Cave01Area") };
		areas.Cave02 = new GameObject[] { Find("Cave02Area") };
		areas.Cave03 = new GameObject[] { Find("Cave03Area") };
		areas.Factory = new GameObject[] { Find("FactoryArea") };
		areas.Maze = new GameObject[] { Find("MazeArea") };
	}

	static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	/// <summary>
	/// Every placeholder carries a Renderer, an AudioSource and a small non-trigger box. Scripts
	/// that reach for these on a looked-up object find one: ButtonA and Door1Button play
	/// this.audio, and Control.Check colours SphereRoomBall's material. The box gives no trigger
	/// messages.
	/// </summary>
	static GameObject Placeholder(string name, Vector3 position)
	{
		GameObject o = new GameObject(name);
		o.transform.position = position;
		o.AddComponent<Renderer>();
		o.AddComponent<AudioSource>();
		o.AddComponent<Collider>().size = new Vector3(0.2f, 0.2f, 0.2f);
		return o;
	}

	//six to a row, 2.2 ahead of the eyes, clear of the on-screen buttons and of the screen's centre
	static GameObject Touchable(string name)
	{
		// The slot comes from the count. The eighth piece (touchables 7) goes to column 1, row 1,
		// at x 0.4 - 1 = -0.6 and height 1.55 + 0.3 = 1.85. Seventeen pieces fill three rows, the
		// top one at height 2.15.
		GameObject o = Placeholder(name, new Vector3(touchables % 6 * 0.4f - 1, 1.55f + touchables / 6 * 0.3f, 2.2f));
		o.tag = "Interactive";
		touchables++;
		return o;
	}

	static GameObject Trigger(string name, Vector3 position)
	{
		GameObject o = Placeholder(name, position);
		// Engine.Step collects only colliders with isTrigger set, and this 2-unit box is wider
		// than the player's 1-unit one.
		o.collider.size = new Vector3(2, 2, 2);
		o.collider.isTrigger = true;
		return o;
	}

	static GUITexture Button(string name, float x, float y)
	{
		GUITexture button = new GameObject(name).AddComponent<GUITexture>();
		button.pixelInset = new Rect(x, y, 0, 0);
		return button;
	}
}
