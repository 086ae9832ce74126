/*
 * Checks the room puzzle's pieces one at a time by tapping them: valves and their connection pairs
 * kept in Control, signs, door buttons, dots, doors and the elevator.
 */
using UnityEngine;
using Xunit;

public class RoomPuzzleTests : Game
{
	[Fact]
	public void AFourWayValveTurnsAQuarterAndSwapsItsTwoConnections()
	{
		Assert.Equal((1, 3), (Control.valve1c[1], Control.valve2c[1]));
		Run("tap Valve201", "wait 30");
		Assert.Equal((2, 4), (Control.valve1c[1], Control.valve2c[1]));
		Assert.Equal(1, Control.lastValve);
		Assert.True(Find("Valve201").audio.isPlaying);
		Turned(new Vector3(0, 0, 90), Find("Valve201").transform.localRotation);
		// The second quick tap comes while the valve still turns and is not taken, so one more
		// quarter brings the pair back to (1, 3).
		Run("tap Valve201", "tap Valve201", "wait 30");
		Assert.Equal((1, 3), (Control.valve1c[1], Control.valve2c[1]));
		Assert.Equal(1, Control.valveCurrentState[1]);
	}

	[Fact]
	public void AThreeWayValveCyclesThroughItsThreePairs()
	{
		Assert.Equal((1, 2), (Control.valve1c[3], Control.valve2c[3]));
		Run("tap Valve303", "wait 30");
		// Each tap moves both ends one on, wrapping 3 to 1: (1, 2), (2, 3), (3, 1), (1, 2), each a
		// further 120 degrees about z.
		Assert.Equal((2, 3), (Control.valve1c[3], Control.valve2c[3]));
		Turned(new Vector3(0, 0, 120), Find("Valve303").transform.localRotation);
		Run("tap Valve303", "wait 30");
		Assert.Equal((3, 1), (Control.valve1c[3], Control.valve2c[3]));
		Run("tap Valve303", "wait 30");
		Assert.Equal((1, 2), (Control.valve1c[3], Control.valve2c[3]));
		Assert.Equal(1, Control.valveCurrentState[3]);
	}

	[Fact]
	public void ATwoWayValveStartsWithItsPairAndATurnSwapsItsEnds()
	{
		GameObject o = new GameObject("Valve202");
		o.AddComponent<AudioSource>();
		Valve valve = o.AddComponent<Valve>();
		valve.valveNumber = 2;
		valve.angleToRotate = 90;
		valve.connectedTo = new int[] { 1, 3 };
		// One frame runs before the check, so the pair comes from connectedTo through the valve
		// itself; Touched then swaps the ends with no frame between.
		Run("wait 1");
		Assert.Equal((1, 3), (Control.valve1c[2], Control.valve2c[2]));
		valve.Touched();
		Assert.Equal((3, 1), (Control.valve1c[2], Control.valve2c[2]));
	}

	[Fact]
	public void ASignTogglesItsBeamAndTheBallShowsTheColour()
	{
		Run("tap Sign001");
		Assert.True(Control.isCollectorBeamOn[1]);
		Assert.True(Find("SphereRoomGlow1").renderer.enabled);
		Assert.True(Find("Audio_RoomBeam").audio.isPlaying);
		// Only beam 1 is on here, and the ball shows (0.5, 0.25, 0.1); with no beam on, it goes
		// black.
		Near(new Color(0.5f, 0.25f, 0.1f), Find("SphereRoomBall").renderer.material.GetColor("_Color"));
		Run("tap Sign001");
		Assert.False(Find("SphereRoomGlow1").renderer.enabled);
		Near(new Color(0, 0, 0), Find("SphereRoomBall").renderer.material.GetColor("_Color"));
	}

	[Fact]
	public void ASignOfAnUnsetCollectorDoesNothing()
	{
		// With its collector unset, the sign is ignored: no beam and no glow.
		Control.isCollectorSet[1] = false;
		Run("tap Sign001");
		Assert.False(Control.isCollectorBeamOn[1]);
		Assert.False(Find("SphereRoomGlow1").renderer.enabled);
	}

	[Fact]
	public void ADoorButtonLightsUp()
	{
		Run("tap Door1Button001");
		Assert.True(Control.door1Button[1]);
		Near(new Color(1, .585f, .25f, 1), Find("Door1Button001").renderer.materials[0].GetColor("_Color"));
		Assert.True(Find("Door1Button001").audio.isPlaying);
	}

	[Fact]
	public void ADotTurnsOver()
	{
		Run("tap Dot001");
		Assert.True(Control.dot[1]);
		Turned(new Vector3(90, 0, 0), Find("Dot001").transform.localRotation);
	}

	[Fact]
	public void ADoorBackButtonOpensItsDoor()
	{
		Run("tap DoorBackButton001");
		Assert.Equal(2, Control.doorStatus[1]);
		Turned(new Vector3(0, 180, 0), Find("Door1in").transform.localRotation);
	}

	[Fact]
	public void TheElevatorButtonBringsTheElevatorUpOnce()
	{
		Run("tap ButtonA001", "wait 110");
		Assert.True(Control.isElevator02up);
		Assert.True(Find("ButtonA001").audio.isPlaying);
		Near(new Vector3(0, 0, 0), Find("Elevator02").transform.position);
		// Moving the elevator away and tapping again shows that it is brought up only once.
		Find("Elevator02").transform.position = new Vector3(0, 100, 0);
		Run("tap ButtonA001", "wait 110");
		Near(new Vector3(0, 100, 0), Find("Elevator02").transform.position);
	}
}
