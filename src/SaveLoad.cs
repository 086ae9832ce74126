/*
 * Copies the game's saved progress between the static fields of Control and Unity's PlayerPrefs
 * store, and rebuilds the scene to match when loading. Save reads each Control field and writes it
 * under a fixed string key, with booleans stored as 1 or 0, then flushes the store to disk.
 * GameLoad reads the same keys back, writes them into Control, and for each restored value looks
 * up scene objects by name and moves, rotates, recolours or shows them. When the reactor flag is
 * set, GameLoad calls ReactorsOn before applying settings, and it ends by asking the player's
 * TouchNav and the Control component on _Manager to refresh. The key names in Save and GameLoad
 * must match exactly, because a missing key silently reads back as 0, 0f or an empty string.
 */
using UnityEngine;
using System;

[System.Serializable]
public class SaveLoad : MonoBehaviour{
	/// <summary>
	/// Lightmap textures for FactoryPipe01, set in the Inspector. GameLoad uses entry 0 for pipe
	/// state 1 and entry 1 for pipe state 2, so the array needs two entries whenever a save can
	/// hold state 2.
	/// </summary>
	public Texture[] lightmaps;

	/// <summary>
	/// Scratch reference shared by every method here. Each GameObject.Find overwrites it, so it
	/// only holds the object found most recently and carries no state from one step to the next.
	/// </summary>
	private GameObject tGO;
	/*--------------------------------------*/
	//SAVE FUNCTION
	//gets all of the object states from Control and saves them to PlayerPrefs.
	public virtual void Save(){
		// Save has no return value and no guards; it writes every key on each call, so a later
		// save replaces all values from an earlier one. Each value comes from Control's static
		// fields, and the player's transform is read from Control.player.
		print("Saving");
		
		PlayerPrefs.SetFloat("PlayerX", Control.player.transform.position.x);
		// The stored height is half a unit above the player's current Y. GameLoad writes this
		// value straight back into position.y, so a player saved at Y = 1.0 is loaded at Y = 1.5.
		PlayerPrefs.SetFloat("PlayerY", Control.player.transform.position.y+.5f);
		PlayerPrefs.SetFloat("PlayerZ", Control.player.transform.position.z);
		// Only the yaw (rotation about Y) is kept. GameLoad rebuilds the rotation from this single
		// angle, so any pitch or roll on the player transform is not restored.
		PlayerPrefs.SetFloat("PlayerAngle", Control.player.transform.eulerAngles.y);
		PlayerPrefs.SetString("location", Control.location);
		
		// This has to come after the plain location write above, because it overwrites that key. A
		// save made in the maze records cave02, so on load the cave02 area is shown and the maze
		// vignette branch in GameLoad is not reached from a saved game.
		if(Control.location == "maze"){
			PlayerPrefs.SetString("location", "cave02");
		}
		
		// Booleans are stored as 1 or 0 because PlayerPrefs has no boolean type. GameLoad checks
		// for exactly 1, so a missing key, which reads as 0, counts as false.
		if(Control.isElevator02up){
			PlayerPrefs.SetInt("isElevator02up", 1);
		}else{
			PlayerPrefs.SetInt("isElevator02up", 0);
		}
		
 		/*--------------------------------------*/
		//CAVE STUFF
			//door buttons
		if(Convert.ToBoolean(Control.door1Button[1])){
			// The door buttons use indices 1 to 6 of Control.door1Button, and index 0 is never
			// written. Each element is read through Convert.ToBoolean, so it can hold any value
			// that converts to a boolean.
			PlayerPrefs.SetInt("door1Button1", 1);
		}else{
			PlayerPrefs.SetInt("door1Button1", 0);
		}
		if(Convert.ToBoolean(Control.door1Button[2])){
			PlayerPrefs.SetInt("door1Button2", 1);
		}else{
			PlayerPrefs.SetInt("door1Button2", 0);
		}
		if(Convert.ToBoolean(Control.door1Button[3])){
			PlayerPrefs.SetInt("door1Button3", 1);
		}else{
			PlayerPrefs.SetInt("door1Button3", 0);
		}
		if(Convert.ToBoolean(Control.door1Button[4])){
			PlayerPrefs.SetInt("door1Button4", 1);
		}else{
			PlayerPrefs.SetInt("door1Button4", 0);
		}
		if(Convert.ToBoolean(Control.door1Button[5])){
			PlayerPrefs.SetInt("door1Button5", 1);
		}else{
			PlayerPrefs.SetInt("door1Button5", 0);
		}
		if(Convert.ToBoolean(Control.door1Button[6])){
			PlayerPrefs.SetInt("door1Button6", 1);
		}else{
			PlayerPrefs.SetInt("door1Button6", 0);
		}
		//dots on buttons in room 9, 10, 13 
		if(Convert.ToBoolean(Control.dot[1])){
			// The twelve dots use indices 1 to 12 of Control.dot and are saved under dot1 to
			// dot12. GameLoad matches each one to a scene object named Dot001 to Dot012.
			PlayerPrefs.SetInt("dot1", 1);
		}else{
			PlayerPrefs.SetInt("dot1", 0);
		}
		if(Convert.ToBoolean(Control.dot[2])){
			PlayerPrefs.SetInt("dot2", 1);
		}else{
			PlayerPrefs.SetInt("dot2", 0);
		}
		if(Convert.ToBoolean(Control.dot[3])){
			PlayerPrefs.SetInt("dot3", 1);
		}else{
			PlayerPrefs.SetInt("dot3", 0);
		}
		if(Convert.ToBoolean(Control.dot[4])){
			PlayerPrefs.SetInt("dot4", 1);
		}else{
			PlayerPrefs.SetInt("dot4", 0);
		}
		if(Convert.ToBoolean(Control.dot[5])){
			PlayerPrefs.SetInt("dot5", 1);
		}else{
			PlayerPrefs.SetInt("dot5", 0);
		}
		if(Convert.ToBoolean(Control.dot[6])){
			PlayerPrefs.SetInt("dot6", 1);
		}else{
			PlayerPrefs.SetInt("dot6", 0);
		}
		if(Convert.ToBoolean(Control.dot[7])){
			PlayerPrefs.SetInt("dot7", 1);
		}else{
			PlayerPrefs.SetInt("dot7", 0);
		}
		if(Convert.ToBoolean(Control.dot[8])){
			PlayerPrefs.SetInt("dot8", 1);
		}else{
			PlayerPrefs.SetInt("dot8", 0);
		}
		if(Convert.ToBoolean(Control.dot[9])){
			PlayerPrefs.SetInt("dot9", 1);
		}else{
			PlayerPrefs.SetInt("dot9", 0);
		}
		if(Convert.ToBoolean(Control.dot[10])){
			PlayerPrefs.SetInt("dot10", 1);
		}else{
			PlayerPrefs.SetInt("dot10", 0);
		}
		if(Convert.ToBoolean(Control.dot[11])){
			PlayerPrefs.SetInt("dot11", 1);
		}else{
			PlayerPrefs.SetInt("dot11", 0);
		}
		if(Convert.ToBoolean(Control.dot[12])){
			PlayerPrefs.SetInt("dot12", 1);
		}else{
			PlayerPrefs.SetInt("dot12", 0);
		}
		//valves in room 9
			//current state
		PlayerPrefs.SetInt("valve1", Convert.ToInt32(Control.valveCurrentState[1]));
		// Current valve positions are stored as plain integers, with valve1 on the line above and
		// valve2 to valve12 here. On load, each integer n becomes a Z rotation of (n-1) steps of
		// 90 or 120 degrees, depending on the valve.
		PlayerPrefs.SetInt("valve2", Convert.ToInt32(Control.valveCurrentState[2]));
		PlayerPrefs.SetInt("valve3", Convert.ToInt32(Control.valveCurrentState[3]));
		PlayerPrefs.SetInt("valve4", Convert.ToInt32(Control.valveCurrentState[4]));
		PlayerPrefs.SetInt("valve5", Convert.ToInt32(Control.valveCurrentState[5]));
		PlayerPrefs.SetInt("valve6", Convert.ToInt32(Control.valveCurrentState[6]));
		PlayerPrefs.SetInt("valve7", Convert.ToInt32(Control.valveCurrentState[7]));
		PlayerPrefs.SetInt("valve8", Convert.ToInt32(Control.valveCurrentState[8]));
		PlayerPrefs.SetInt("valve9", Convert.ToInt32(Control.valveCurrentState[9]));
		PlayerPrefs.SetInt("valve10", Convert.ToInt32(Control.valveCurrentState[10]));
		PlayerPrefs.SetInt("valve11", Convert.ToInt32(Control.valveCurrentState[11]));
		PlayerPrefs.SetInt("valve12", Convert.ToInt32(Control.valveCurrentState[12]));
		//correct state
		PlayerPrefs.SetInt("valve1c1", Convert.ToInt32(Control.valve1c[1]));
		// The two "correct state" arrays are written in alternating pairs per index (valve1cN,
		// then valve2cN). These are data only: GameLoad puts them back into Control without
		// touching any scene object.
		PlayerPrefs.SetInt("valve2c1", Convert.ToInt32(Control.valve2c[1]));
		PlayerPrefs.SetInt("valve1c2", Convert.ToInt32(Control.valve1c[2]));
		PlayerPrefs.SetInt("valve2c2", Convert.ToInt32(Control.valve2c[2]));
		PlayerPrefs.SetInt("valve1c3", Convert.ToInt32(Control.valve1c[3]));
		PlayerPrefs.SetInt("valve2c3", Convert.ToInt32(Control.valve2c[3]));
		PlayerPrefs.SetInt("valve1c4", Convert.ToInt32(Control.valve1c[4]));
		PlayerPrefs.SetInt("valve2c4", Convert.ToInt32(Control.valve2c[4]));
		PlayerPrefs.SetInt("valve1c5", Convert.ToInt32(Control.valve1c[5]));
		PlayerPrefs.SetInt("valve2c5", Convert.ToInt32(Control.valve2c[5]));
		PlayerPrefs.SetInt("valve1c6", Convert.ToInt32(Control.valve1c[6]));
		PlayerPrefs.SetInt("valve2c6", Convert.ToInt32(Control.valve2c[6]));
		PlayerPrefs.SetInt("valve1c7", Convert.ToInt32(Control.valve1c[7]));
		PlayerPrefs.SetInt("valve2c7", Convert.ToInt32(Control.valve2c[7]));
		PlayerPrefs.SetInt("valve1c8", Convert.ToInt32(Control.valve1c[8]));
		PlayerPrefs.SetInt("valve2c8", Convert.ToInt32(Control.valve2c[8]));
		PlayerPrefs.SetInt("valve1c9", Convert.ToInt32(Control.valve1c[9]));
		PlayerPrefs.SetInt("valve2c9", Convert.ToInt32(Control.valve2c[9]));
		PlayerPrefs.SetInt("valve1c10", Convert.ToInt32(Control.valve1c[10]));
		PlayerPrefs.SetInt("valve2c10", Convert.ToInt32(Control.valve2c[10]));
		PlayerPrefs.SetInt("valve1c11", Convert.ToInt32(Control.valve1c[11]));
		PlayerPrefs.SetInt("valve2c11", Convert.ToInt32(Control.valve2c[11]));
		PlayerPrefs.SetInt("valve1c12", Convert.ToInt32(Control.valve1c[12]));
		PlayerPrefs.SetInt("valve2c12", Convert.ToInt32(Control.valve2c[12]));
		
		
		//collector stuff in room 10
			//rotation
		PlayerPrefs.SetInt("collectorRotation1", Convert.ToInt32(Control.collectorRotation[1]));
		// Collector rotations are stored as whole numbers. GameLoad reads them back as the Y angle
		// in degrees of CollectorRotator1 to CollectorRotator5.
		PlayerPrefs.SetInt("collectorRotation2", Convert.ToInt32(Control.collectorRotation[2]));
		PlayerPrefs.SetInt("collectorRotation3", Convert.ToInt32(Control.collectorRotation[3]));
		PlayerPrefs.SetInt("collectorRotation4", Convert.ToInt32(Control.collectorRotation[4]));
		PlayerPrefs.SetInt("collectorRotation5", Convert.ToInt32(Control.collectorRotation[5]));
			//position
		PlayerPrefs.SetFloat("collectorPosition1", Convert.ToSingle(Control.collectorPosition[1]));
		// Collector positions are stored as floats in the collector's own units, not in world
		// space. GameLoad converts them to a height offset by multiplying by 0.0866.
		PlayerPrefs.SetFloat("collectorPosition2", Convert.ToSingle(Control.collectorPosition[2]));
		PlayerPrefs.SetFloat("collectorPosition3", Convert.ToSingle(Control.collectorPosition[3]));
		PlayerPrefs.SetFloat("collectorPosition4", Convert.ToSingle(Control.collectorPosition[4]));
		PlayerPrefs.SetFloat("collectorPosition5", Convert.ToSingle(Control.collectorPosition[5]));
			//isCollectorSet
		if(Convert.ToBoolean(Control.isCollectorSet[1])){
			// A set collector is restored by setting the _Fade value of its LightCone object to 0.
			PlayerPrefs.SetInt("isCollector1Set", 1);
		}else{
			PlayerPrefs.SetInt("isCollector1Set", 0);
		}
		
		if(Convert.ToBoolean(Control.isCollectorSet[2])){
			PlayerPrefs.SetInt("isCollector2Set", 1);
		}else{
			PlayerPrefs.SetInt("isCollector2Set", 0);
		}
		
		if(Convert.ToBoolean(Control.isCollectorSet[3])){
			PlayerPrefs.SetInt("isCollector3Set", 1);
		}else{
			PlayerPrefs.SetInt("isCollector3Set", 0);
		}
		
		if(Convert.ToBoolean(Control.isCollectorSet[4])){
			PlayerPrefs.SetInt("isCollector4Set", 1);
		}else{
			PlayerPrefs.SetInt("isCollector4Set", 0);
		}
		
		if(Convert.ToBoolean(Control.isCollectorSet[5])){
			PlayerPrefs.SetInt("isCollector5Set", 1);
		}else{
			PlayerPrefs.SetInt("isCollector5Set", 0);
		}
			//isCollectorBeamOn	
			
		if(Convert.ToBoolean(Control.isCollectorBeamOn[1])){
			// Only indices 1 to 5 of isCollectorBeamOn are saved. Index 0 is set by ReactorsOn and
			// is restored by calling that method again when isReactorsOn was saved as 1.
			PlayerPrefs.SetInt("isCollectorBeamOn1", 1);
		}else{
			PlayerPrefs.SetInt("isCollectorBeamOn1", 0);
		}
		
		if(Convert.ToBoolean(Control.isCollectorBeamOn[2])){
			PlayerPrefs.SetInt("isCollectorBeamOn2", 1);
		}else{
			PlayerPrefs.SetInt("isCollectorBeamOn2", 0);
		}
		
		if(Convert.ToBoolean(Control.isCollectorBeamOn[3])){
			PlayerPrefs.SetInt("isCollectorBeamOn3", 1);
		}else{
			PlayerPrefs.SetInt("isCollectorBeamOn3", 0);
		}
		
		if(Convert.ToBoolean(Control.isCollectorBeamOn[4])){
			PlayerPrefs.SetInt("isCollectorBeamOn4", 1);
		}else{
			PlayerPrefs.SetInt("isCollectorBeamOn4", 0);
		}
		
		if(Convert.ToBoolean(Control.isCollectorBeamOn[5])){
			PlayerPrefs.SetInt("isCollectorBeamOn5", 1);
		}else{
			PlayerPrefs.SetInt("isCollectorBeamOn5", 0);
		}
		
		//glow on sphere ball in room 10
		PlayerPrefs.SetFloat("SphereRoomBallColorX", Control.SphereRoomBallColor.x);
		// The ball colour is kept as its three vector components, with X on the line above.
		// GameLoad writes them back into Control only.
		PlayerPrefs.SetFloat("SphereRoomBallColorY", Control.SphereRoomBallColor.y);
		PlayerPrefs.SetFloat("SphereRoomBallColorZ", Control.SphereRoomBallColor.z);
		
		//door status
		PlayerPrefs.SetInt("doorStatus1", Convert.ToInt32(Control.doorStatus[1]));
		// The door status is saved as the raw integer. GameLoad checks only for the value 2, which
		// it shows by rotating the matching door 180 degrees.
		PlayerPrefs.SetInt("doorStatus2", Convert.ToInt32(Control.doorStatus[2]));
		
		//door powered
		if(Convert.ToBoolean(Control.isDoorPowered[1])){
			// The powered flags for both doors use indices 1 and 2, the same as doorStatus.
			PlayerPrefs.SetInt("isDoorPowered1", 1);
		}else{
			PlayerPrefs.SetInt("isDoorPowered1", 0);
		}
		if(Convert.ToBoolean(Control.isDoorPowered[2])){
			PlayerPrefs.SetInt("isDoorPowered2", 1);
		}else{
			PlayerPrefs.SetInt("isDoorPowered2", 0);
		}
		
		//door solved
		if(Convert.ToBoolean(Control.isDoorSolved[1])){
			// The solved flags are restored into Control only. No scene object is changed for them
			// during load.
			PlayerPrefs.SetInt("isDoorSolved1", 1);
		}else{
			PlayerPrefs.SetInt("isDoorSolved1", 0);
		}
		if(Convert.ToBoolean(Control.isDoorSolved[2])){
			PlayerPrefs.SetInt("isDoorSolved2", 1);
		}else{
			PlayerPrefs.SetInt("isDoorSolved2", 0);
		}
		
		/*--------------------------------------*/
		//FACTORY STUFF
		//pipe stuff
		PlayerPrefs.SetFloat("Pipe04RotationX", Control.Pipe04Rotation.x);
		// The pipe rotation is stored as Euler angles in degrees, with X on the line above. On
		// load, the same three values are applied as the world rotation of both FactoryPipe04 and
		// its collision object.
		PlayerPrefs.SetFloat("Pipe04RotationY", Control.Pipe04Rotation.y);
		PlayerPrefs.SetFloat("Pipe04RotationZ", Control.Pipe04Rotation.z);
		
		
		//crystal stuff
		PlayerPrefs.SetString("playerCrystal", Control.playerCrystal);
		// Crystal holders 1 to 6 are stored as strings, and each element is cast to string, so it
		// must hold a string or null. GameLoad recognises only "r", "b" and the empty string, and
		// any other stored value leaves that holder's scene objects as they are.
		PlayerPrefs.SetString("crystalHolder1", (string)Control.crystalHolder[1]);
		PlayerPrefs.SetString("crystalHolder2", (string)Control.crystalHolder[2]);
		PlayerPrefs.SetString("crystalHolder3", (string)Control.crystalHolder[3]);
		PlayerPrefs.SetString("crystalHolder4", (string)Control.crystalHolder[4]);
		PlayerPrefs.SetString("crystalHolder5", (string)Control.crystalHolder[5]);
		PlayerPrefs.SetString("crystalHolder6", (string)Control.crystalHolder[6]);
		
		
		//pipes
		PlayerPrefs.SetInt("currentState1", Convert.ToInt32(Control.currentState[1]));
		// Only the pipe puzzle states at indices 1, 2 and 4 are saved. On load, index 1 drives
		// FactoryPipe01, index 4 drives FactoryPipe02 and index 2 drives FactoryPipe03.
		PlayerPrefs.SetInt("currentState2", Convert.ToInt32(Control.currentState[2]));
		PlayerPrefs.SetInt("currentState4", Convert.ToInt32(Control.currentState[4]));
	
		// There are six factory valve flags, indices 1 to 6. A valve that is on is shown on load
		// by a light grey tint on FactoryValve00N.
		if(Convert.ToBoolean(Control.isFactoryValveOn[1])){
			PlayerPrefs.SetInt("isFactoryValveOn1", 1);
		}else{
			PlayerPrefs.SetInt("isFactoryValveOn1", 0);
		}
		if(Convert.ToBoolean(Control.isFactoryValveOn[2])){
			PlayerPrefs.SetInt("isFactoryValveOn2", 1);
		}else{
			PlayerPrefs.SetInt("isFactoryValveOn2", 0);
		}
		if(Convert.ToBoolean(Control.isFactoryValveOn[3])){
			PlayerPrefs.SetInt("isFactoryValveOn3", 1);
		}else{
			PlayerPrefs.SetInt("isFactoryValveOn3", 0);
		}
		if(Convert.ToBoolean(Control.isFactoryValveOn[4])){
			PlayerPrefs.SetInt("isFactoryValveOn4", 1);
		}else{
			PlayerPrefs.SetInt("isFactoryValveOn4", 0);
		}
		if(Convert.ToBoolean(Control.isFactoryValveOn[5])){
			PlayerPrefs.SetInt("isFactoryValveOn5", 1);
		}else{
			PlayerPrefs.SetInt("isFactoryValveOn5", 0);
		}
		if(Convert.ToBoolean(Control.isFactoryValveOn[6])){
			PlayerPrefs.SetInt("isFactoryValveOn6", 1);
		}else{
			PlayerPrefs.SetInt("isFactoryValveOn6", 0);
		}
		
		// The gate value is stored as the integer itself, but GameLoad only acts on the value 1.
		PlayerPrefs.SetInt("gateToWaterfall", Control.gateToWaterfall);
			
		//reactors
		if(Control.isReactorsOn){
			// On load, this flag does more than set a field: a value of 1 makes GameLoad call
			// ReactorsOn, which replays the whole reactor start-up in the scene.
			PlayerPrefs.SetInt("isReactorsOn", 1);
		}else{
			PlayerPrefs.SetInt("isReactorsOn", 0);
		}
		
		//factory door
		if(Control.isFactoryDoorOpen){
			// The factory door, tunnel light and holo door flags below use the same 1 or 0
			// encoding. Each has a matching block in GameLoad that moves or fades objects when the
			// value is 1.
			PlayerPrefs.SetInt("isFactoryDoorOpen", 1);
		}else{
			PlayerPrefs.SetInt("isFactoryDoorOpen", 0);
		}
		
		//cave tunnel lit light
		if(Control.isCaveTunnelLit){
			PlayerPrefs.SetInt("isCaveTunnelLit", 1);
		}else{
			PlayerPrefs.SetInt("isCaveTunnelLit", 0);
		}
		//holo room door
		if(Control.isHoloDoorOpen){
			PlayerPrefs.SetInt("isHoloDoorOpen", 1);
		}else{
			PlayerPrefs.SetInt("isHoloDoorOpen", 0);
		}
		
		/*--------------------------------------*/
		//SETTINGS	
		//controls
		if(Control.simpleControls){
			// This flag also decides which of the two control checkboxes (ArrowsCheck or
			// ThumbCheck) GameLoad marks as selected.
			PlayerPrefs.SetInt("simpleControls", 1);
		}else{
			PlayerPrefs.SetInt("simpleControls", 0);
		}
		// Both speeds are saved as raw floats. GameLoad maps a stored 0 (also what a missing key
		// gives) to 1, and only ticks a checkbox for the five values 0.5, 0.75, 1, 1.25 and 1.5.
		PlayerPrefs.SetFloat("SettingsTurnSpeed", Control.turnSpeed);
		PlayerPrefs.SetFloat("SettingsWalkSpeed", Control.walkSpeed);
			
		//graphics
		if(Control.isColorCorrectionOn){
			// Note that GameLoad tests this key against 0 rather than 1. With no saved value it
			// therefore turns colour correction off.
			PlayerPrefs.SetInt("isColorCorrectionOn", 1);
		}else{
			PlayerPrefs.SetInt("isColorCorrectionOn", 0);
		}
		
		if(Control.isGround3DOn){
			PlayerPrefs.SetInt("isGround3DOn", 1);
		}else{
			PlayerPrefs.SetInt("isGround3DOn", 0);
		}
		//Extras
		if(Control.invertX){
			// GameLoad only ever sets the invert flags to true. A stored 0 leaves whatever value
			// Control already has.
			PlayerPrefs.SetInt("invertX", 1);
		}else{
			PlayerPrefs.SetInt("invertX", 0);
		}
		
		if(Control.invertY){
			PlayerPrefs.SetInt("invertY", 1);
		}else{
			PlayerPrefs.SetInt("invertY", 0);
		}
		
		
		
		// PlayerPrefs.Save writes the store to disk now, rather than leaving it until the
		// application quits, so the values above survive a crash after this call.
		PlayerPrefs.Save();

	}
	/*--------------------------------------*/
	//GAME LOAD FUNCTION
	//gets save states from the PlayerPrefs and gives it to Control and place the correct objects in the correct place.
	public virtual void GameLoad(){
		
		// GameLoad assumes all the named objects exist and are active when it runs, because
		// GameObject.Find only returns active objects. A name that cannot be found gives null, and
		// the next property access then throws, which stops the rest of the load. Most blocks act
		// only when a stored value is 1, so any state that was not saved keeps whatever the scene
		// or Control already holds.
		print("Loading");
		
		// Each axis is applied on its own and only when its stored value is nonzero. A missing
		// save leaves the player where the scene placed them, but a saved coordinate of exactly 0
		// is also skipped and keeps the scene value.
		if(PlayerPrefs.GetFloat("PlayerX") != 0){
			Control.player.transform.position = new Vector3(PlayerPrefs.GetFloat("PlayerX"), Control.player.transform.position.y, Control.player.transform.position.z);
		}
		if(PlayerPrefs.GetFloat("PlayerY") != 0){
			Control.player.transform.position = new Vector3(Control.player.transform.position.x, PlayerPrefs.GetFloat("PlayerY"), Control.player.transform.position.z);
		}
		if(PlayerPrefs.GetFloat("PlayerZ") != 0){
			Control.player.transform.position = new Vector3(Control.player.transform.position.x, Control.player.transform.position.y, PlayerPrefs.GetFloat("PlayerZ"));
		}
		// The rotation is rebuilt from the saved yaw alone. TouchNav.rotationX is given the same
		// angle so its own turn tracking starts from where the player faces; otherwise its next
		// update could snap the player back.
		Control.player.transform.rotation = Quaternion.Euler(0, PlayerPrefs.GetFloat("PlayerAngle"), 0);
		TouchNav.rotationX = PlayerPrefs.GetFloat("PlayerAngle");
		// With no save, location becomes the empty string. That value reaches showHide below and
		// matches none of the location checks later in this method.
		Control.location = PlayerPrefs.GetString("location");
		
		// cave01 is hidden first and then the saved area is shown, in that order, so a saved
		// location of cave01 ends up visible. This runs before the object lookups that follow, so
		// objects in the restored area can be found.
		AreaVisibilityToggle loadScript = GameObject.Find("_Manager").GetComponent(typeof(AreaVisibilityToggle)) as AreaVisibilityToggle;
		loadScript.showHide("cave01", false);
		loadScript.showHide(Control.location, true);
		
		// With the elevator up, its Y position is set to 0 and X and Z are kept.
		if(PlayerPrefs.GetInt("isElevator02up") == 1){
			tGO = GameObject.Find("Elevator02");
			tGO.transform.position = new Vector3(tGO.transform.position.x, 0, tGO.transform.position.z);
			Control.isElevator02up = true;
		}
		
		//room 9 door buttons
		if(PlayerPrefs.GetInt("door1Button1") == 1){
			
			// Pressed buttons are restored by setting both the Control flag and the tint of the
			// button's first material. Buttons stored as 0 keep their scene colour and Control
			// value.
			Control.door1Button[1] = true;
			tGO = GameObject.Find("Door1Button001");
			tGO.transform.renderer.materials[0].SetColor("_Color", new Color(1,.585f, .25f, 1));			
		}
		if(PlayerPrefs.GetInt("door1Button2") == 1){
			Control.door1Button[2] = true;
			tGO = GameObject.Find("Door1Button002");
			tGO.transform.renderer.materials[0].SetColor("_Color", new Color(1,.585f, .25f, 1));	
		}
		if(PlayerPrefs.GetInt("door1Button3") == 1){
			Control.door1Button[3] = true;
			tGO = GameObject.Find("Door1Button003");
			tGO.transform.renderer.materials[0].SetColor("_Color", new Color(1,.585f, .25f, 1));	
		}
		if(PlayerPrefs.GetInt("door1Button4") == 1){
			Control.door1Button[4] = true;
			tGO = GameObject.Find("Door1Button004");
			tGO.transform.renderer.materials[0].SetColor("_Color", new Color(1,.585f, .25f, 1));	
		}
		if(PlayerPrefs.GetInt("door1Button5") == 1){
			Control.door1Button[5] = true;
			tGO = GameObject.Find("Door1Button005");
			tGO.transform.renderer.materials[0].SetColor("_Color", new Color(1,.585f, .25f, 1));	
		}
		if(PlayerPrefs.GetInt("door1Button6") == 1){
			Control.door1Button[6] = true;
			tGO = GameObject.Find("Door1Button006");
			tGO.transform.renderer.materials[0].SetColor("_Color", new Color(1,.585f, .25f, 1));	
		}
		//dots on room 9, 10, and 13's door panels
		if(PlayerPrefs.GetInt("dot1") == 1){
			// A set dot is shown by turning its local rotation to 90 degrees about X. Unset dots
			// are left at their scene rotation.
			Control.dot[1] = true;
			tGO = GameObject.Find("Dot001");
			tGO.transform.localRotation = Quaternion.Euler(90, 0, 0);
		}
		if(PlayerPrefs.GetInt("dot2") == 1){
			Control.dot[2] = true;
			tGO = GameObject.Find("Dot002");
			tGO.transform.localRotation = Quaternion.Euler(90, 0, 0);
		}
		if(PlayerPrefs.GetInt("dot3") == 1){
			Control.dot[3] = true;
			tGO = GameObject.Find("Dot003");
			tGO.transform.localRotation = Quaternion.Euler(90, 0, 0);
		}
		if(PlayerPrefs.GetInt("dot4") == 1){
			Control.dot[4] = true;
			tGO = GameObject.Find("Dot004");
			tGO.transform.localRotation = Quaternion.Euler(90, 0, 0);
		}
		if(PlayerPrefs.GetInt("dot5") == 1){
			Control.dot[5] = true;
			tGO = GameObject.Find("Dot005");
			tGO.transform.localRotation = Quaternion.Euler(90, 0, 0);
		}
		if(PlayerPrefs.GetInt("dot6") == 1){
			Control.dot[6] = true;
			tGO = GameObject.Find("Dot006");
			tGO.transform.localRotation = Quaternion.Euler(90, 0, 0);
		}
		if(PlayerPrefs.GetInt("dot7") == 1){
			Control.dot[7] = true;
			tGO = GameObject.Find("Dot007");
			tGO.transform.localRotation = Quaternion.Euler(90, 0, 0);
		}
		if(PlayerPrefs.GetInt("dot8") == 1){
			Control.dot[8] = true;
			tGO = GameObject.Find("Dot008");
			tGO.transform.localRotation = Quaternion.Euler(90, 0, 0);
		}
		if(PlayerPrefs.GetInt("dot9") == 1){
			Control.dot[9] = true;
			tGO = GameObject.Find("Dot009");
			tGO.transform.localRotation = Quaternion.Euler(90, 0, 0);
		}
		if(PlayerPrefs.GetInt("dot10") == 1){
			Control.dot[10] = true;
			tGO = GameObject.Find("Dot010");
			tGO.transform.localRotation = Quaternion.Euler(90, 0, 0);
		}
		if(PlayerPrefs.GetInt("dot11") == 1){
			Control.dot[11] = true;
			tGO = GameObject.Find("Dot011");
			tGO.transform.localRotation = Quaternion.Euler(90, 0, 0);
		}
		if(PlayerPrefs.GetInt("dot12") == 1){
			Control.dot[12] = true;
			tGO = GameObject.Find("Dot012");
			tGO.transform.localRotation = Quaternion.Euler(90, 0, 0);
		}

		//valves room 9
		int x;
		// The stored value is written to Control without a check, then read back as x to turn the
		// valve. For example, valve1 = 3 gives (3-1)*90 = 180 degrees about Z. A missing key gives
		// 0 and so -90 degrees. The print writes valve 1's state to the console.
		Control.valveCurrentState[1] = PlayerPrefs.GetInt("valve1");
			tGO = GameObject.Find("Valve201");
			x = Convert.ToInt32(Control.valveCurrentState[1]);
			tGO.transform.localRotation = Quaternion.Euler(0,0, (x-1)*90);
			print(Control.valveCurrentState[1]);
		
		Control.valveCurrentState[2] = PlayerPrefs.GetInt("valve2");
			tGO = GameObject.Find("Valve202");
			x = Convert.ToInt32(Control.valveCurrentState[2]);
			tGO.transform.localRotation = Quaternion.Euler(0,0, (x-1)*90);
		
		Control.valveCurrentState[3] = PlayerPrefs.GetInt("valve3");
			// Valves 3 to 10 turn in 120-degree steps, so states 1, 2 and 3 map to 0, 120 and 240
			// degrees. Valves 1, 2, 11 and 12 use 90-degree steps.
			tGO = GameObject.Find("Valve303");
			x = Convert.ToInt32(Control.valveCurrentState[3]);
			tGO.transform.localRotation = Quaternion.Euler(0,0, (x-1)*120);
		
		Control.valveCurrentState[4] = PlayerPrefs.GetInt("valve4");
			tGO = GameObject.Find("Valve304");
			x = Convert.ToInt32(Control.valveCurrentState[4]);
			tGO.transform.localRotation = Quaternion.Euler(0,0, (x-1)*120);

		Control.valveCurrentState[5] = PlayerPrefs.GetInt("valve5");
			tGO = GameObject.Find("Valve305");
			x = Convert.ToInt32(Control.valveCurrentState[5]);
			tGO.transform.localRotation = Quaternion.Euler(0,0, (x-1)*120);
		
		Control.valveCurrentState[6] = PlayerPrefs.GetInt("valve6");
			tGO = GameObject.Find("Valve306");
			x = Convert.ToInt32(Control.valveCurrentState[6]);
			tGO.transform.localRotation = Quaternion.Euler(0,0, (x-1)*120);
		
		Control.valveCurrentState[7] = PlayerPrefs.GetInt("valve7");
			tGO = GameObject.Find("Valve307");
			x = Convert.ToInt32(Control.valveCurrentState[7]);
			tGO.transform.localRotation = Quaternion.Euler(0,0, (x-1)*120);
		
		Control.valveCurrentState[8] = PlayerPrefs.GetInt("valve8");
			tGO = GameObject.Find("Valve308");
			x = Convert.ToInt32(Control.valveCurrentState[8]);
			tGO.transform.localRotation = Quaternion.Euler(0,0, (x-1)*120);
		
		Control.valveCurrentState[9] = PlayerPrefs.GetInt("valve9");
			tGO = GameObject.Find("Valve309");
			x = Convert.ToInt32(Control.valveCurrentState[9]);
			tGO.transform.localRotation = Quaternion.Euler(0,0, (x-1)*120);
		
		Control.valveCurrentState[10] = PlayerPrefs.GetInt("valve10");
			tGO = GameObject.Find("Valve310");
			x = Convert.ToInt32(Control.valveCurrentState[10]);
			tGO.transform.localRotation = Quaternion.Euler(0,0, (x-1)*120);
		
		Control.valveCurrentState[11] = PlayerPrefs.GetInt("valve11");
			// Valves 11 and 12 go back to 90-degree steps. For example, state 4 gives (4-1)*90 =
			// 270 degrees.
			tGO = GameObject.Find("Valve411");
			x = Convert.ToInt32(Control.valveCurrentState[11]);
			tGO.transform.localRotation = Quaternion.Euler(0,0, (x-1)*90);
		
		Control.valveCurrentState[12] = PlayerPrefs.GetInt("valve12");
			tGO = GameObject.Find("Valve412");
			x = Convert.ToInt32(Control.valveCurrentState[12]);
			tGO.transform.localRotation = Quaternion.Euler(0,0, (x-1)*90);

		//valve correct state
			Control.valve1c[1] = PlayerPrefs.GetInt("valve1c1");
			// The target valve states go back into Control in the same interleaved order they were
			// saved. No scene object reflects them.
			Control.valve2c[1] = PlayerPrefs.GetInt("valve2c1");
			Control.valve1c[2] = PlayerPrefs.GetInt("valve1c2");
			Control.valve2c[2] = PlayerPrefs.GetInt("valve2c2");
			Control.valve1c[3] = PlayerPrefs.GetInt("valve1c3");
			Control.valve2c[3] = PlayerPrefs.GetInt("valve2c3");
			Control.valve1c[4] = PlayerPrefs.GetInt("valve1c4");
			Control.valve2c[4] = PlayerPrefs.GetInt("valve2c4");
			Control.valve1c[5] = PlayerPrefs.GetInt("valve1c5");
			Control.valve2c[5] = PlayerPrefs.GetInt("valve2c5");
			Control.valve1c[6] = PlayerPrefs.GetInt("valve1c6");
			Control.valve2c[6] = PlayerPrefs.GetInt("valve2c6");
			Control.valve1c[7] = PlayerPrefs.GetInt("valve1c7");
			Control.valve2c[7] = PlayerPrefs.GetInt("valve2c7");
			Control.valve1c[8] = PlayerPrefs.GetInt("valve1c8");
			Control.valve2c[8] = PlayerPrefs.GetInt("valve2c8");
			Control.valve1c[9] = PlayerPrefs.GetInt("valve1c9");
			Control.valve2c[9] = PlayerPrefs.GetInt("valve2c9");
			Control.valve1c[10] = PlayerPrefs.GetInt("valve1c10");
			Control.valve2c[10] = PlayerPrefs.GetInt("valve2c10");
			Control.valve1c[11] = PlayerPrefs.GetInt("valve1c11");
			Control.valve2c[11] = PlayerPrefs.GetInt("valve2c11");
			Control.valve1c[12] = PlayerPrefs.GetInt("valve1c12");
			Control.valve2c[12] = PlayerPrefs.GetInt("valve2c12");
			
		//rotation for collectors
				
		Control.collectorRotation[1] = PlayerPrefs.GetInt("collectorRotation1");
			// Each rotator's local Y angle is set to the stored whole number of degrees. For
			// example, collectorRotation1 = 45 gives Quaternion.Euler(0, 45, 0). A missing key
			// gives 0 degrees.
			tGO = GameObject.Find("CollectorRotator1");
			tGO.transform.localRotation = Quaternion.Euler(0, Convert.ToSingle(Control.collectorRotation[1]), 0);
		Control.collectorRotation[2] = PlayerPrefs.GetInt("collectorRotation2");
			tGO = GameObject.Find("CollectorRotator2");
			tGO.transform.localRotation = Quaternion.Euler(0, Convert.ToSingle(Control.collectorRotation[2]), 0);
		Control.collectorRotation[3] = PlayerPrefs.GetInt("collectorRotation3");
			tGO = GameObject.Find("CollectorRotator3");
			tGO.transform.localRotation = Quaternion.Euler(0, Convert.ToSingle(Control.collectorRotation[3]), 0);
		Control.collectorRotation[4] = PlayerPrefs.GetInt("collectorRotation4");
			tGO = GameObject.Find("CollectorRotator4");
			tGO.transform.localRotation = Quaternion.Euler(0, Convert.ToSingle(Control.collectorRotation[4]), 0);
		Control.collectorRotation[5] = PlayerPrefs.GetInt("collectorRotation5");
			tGO = GameObject.Find("CollectorRotator5");
			tGO.transform.localRotation = Quaternion.Euler(0, Convert.ToSingle(Control.collectorRotation[5]), 0);

		//position for collectors
		Control.collectorPosition[1] = PlayerPrefs.GetFloat("collectorPosition1");
			// The height offset is added to the slider's local Y at load time, so it is relative
			// and not an absolute position. For example, a stored 2 raises the slider by 2 *
			// 0.0866 = 0.1732 units above where it stood when GameLoad ran.
			tGO = GameObject.Find("CollectorSlider1");
			tGO.transform.localPosition = new Vector3(tGO.transform.localPosition.x, tGO.transform.localPosition.y + (PlayerPrefs.GetFloat("collectorPosition1")*.0866f), tGO.transform.localPosition.z);
		Control.collectorPosition[2] = PlayerPrefs.GetFloat("collectorPosition2");
			tGO = GameObject.Find("CollectorSlider2");
			tGO.transform.localPosition = new Vector3(tGO.transform.localPosition.x, tGO.transform.localPosition.y + (PlayerPrefs.GetFloat("collectorPosition2")*.0866f), tGO.transform.localPosition.z);
		Control.collectorPosition[3] = PlayerPrefs.GetFloat("collectorPosition3");
			tGO = GameObject.Find("CollectorSlider3");
			tGO.transform.localPosition = new Vector3(tGO.transform.localPosition.x, tGO.transform.localPosition.y + (PlayerPrefs.GetFloat("collectorPosition3")*.0866f), tGO.transform.localPosition.z);
		Control.collectorPosition[4] = PlayerPrefs.GetFloat("collectorPosition4");
			tGO = GameObject.Find("CollectorSlider4");
			tGO.transform.localPosition = new Vector3(tGO.transform.localPosition.x, tGO.transform.localPosition.y + (PlayerPrefs.GetFloat("collectorPosition4")*.0866f), tGO.transform.localPosition.z);
		Control.collectorPosition[5] = PlayerPrefs.GetFloat("collectorPosition5");
			tGO = GameObject.Find("CollectorSlider5");
			tGO.transform.localPosition = new Vector3(tGO.transform.localPosition.x, tGO.transform.localPosition.y + (PlayerPrefs.GetFloat("collectorPosition5")*.0866f), tGO.transform.localPosition.z);
		
		//isCollectorSet loaded
		if(PlayerPrefs.GetInt("isCollector1Set") == 1){
			// Setting the cone material's _Fade to 0 is how a placed collector is shown.
			// Collectors stored as 0 keep the material's existing value.
			Control.isCollectorSet[1] = true;
			tGO = GameObject.Find("LightCone1");
			tGO.renderer.material.SetFloat("_Fade", 0);
		}
		if(PlayerPrefs.GetInt("isCollector2Set") == 1){
			Control.isCollectorSet[2] = true;
			tGO = GameObject.Find("LightCone2");
			tGO.renderer.material.SetFloat("_Fade", 0);
		}
		if(PlayerPrefs.GetInt("isCollector3Set") == 1){
			Control.isCollectorSet[3] = true;
			tGO = GameObject.Find("LightCone3");
			tGO.renderer.material.SetFloat("_Fade", 0);
		}
		if(PlayerPrefs.GetInt("isCollector4Set") == 1){
			Control.isCollectorSet[4] = true;
			tGO = GameObject.Find("LightCone4");
			tGO.renderer.material.SetFloat("_Fade", 0);
		}
		if(PlayerPrefs.GetInt("isCollector5Set") == 1){
			Control.isCollectorSet[5] = true;
			tGO = GameObject.Find("LightCone5");
			tGO.renderer.material.SetFloat("_Fade", 0);
		}
		
		//isCollectorBeamOn load
		if(PlayerPrefs.GetInt("isCollectorBeamOn1") == 1){
			// A beam that is on is shown by enabling the renderer of the matching SphereRoomGlow
			// object. No object is disabled for beams that are off.
			Control.isCollectorBeamOn[1] = true;
			tGO = GameObject.Find("SphereRoomGlow1");
			tGO.transform.renderer.enabled = true;
		}
		if(PlayerPrefs.GetInt("isCollectorBeamOn2") == 1){
			Control.isCollectorBeamOn[2] = true;
			tGO = GameObject.Find("SphereRoomGlow2");
			tGO.transform.renderer.enabled = true;
		}
		if(PlayerPrefs.GetInt("isCollectorBeamOn3") == 1){
			Control.isCollectorBeamOn[3] = true;
			tGO = GameObject.Find("SphereRoomGlow3");
			tGO.transform.renderer.enabled = true;
		}
		if(PlayerPrefs.GetInt("isCollectorBeamOn4") == 1){
			Control.isCollectorBeamOn[4] = true;
			tGO = GameObject.Find("SphereRoomGlow4");
			tGO.transform.renderer.enabled = true;
		}
		if(PlayerPrefs.GetInt("isCollectorBeamOn5") == 1){
			Control.isCollectorBeamOn[5] = true;
			tGO = GameObject.Find("SphereRoomGlow5");
			tGO.transform.renderer.enabled = true;
		}

		//room 10 ball glow
		Control.SphereRoomBallColor.x = PlayerPrefs.GetFloat("SphereRoomBallColorX");
		// Only the Control field is restored here, with X set on the line above. No material in
		// this method is updated from the restored colour.
		Control.SphereRoomBallColor.y = PlayerPrefs.GetFloat("SphereRoomBallColorY");
		Control.SphereRoomBallColor.z = PlayerPrefs.GetFloat("SphereRoomBallColorZ");
		
		//room 13 door 1 doorStatus
		Control.doorStatus[1] = PlayerPrefs.GetInt("doorStatus1");
		// A door status of 2 is shown by turning the inner door 180 degrees about Y. Any other
		// status leaves the door's scene rotation as it is.
		if(Convert.ToInt32(Control.doorStatus[1]) == 2){
			tGO = GameObject.Find("Door1in");
			tGO.transform.localRotation = Quaternion.Euler(0, 180, 0);
		}
		//room 13 door 2 doorStatus
		Control.doorStatus[2] = PlayerPrefs.GetInt("doorStatus2");
		if(Convert.ToInt32(Control.doorStatus[2]) == 2){
			tGO = GameObject.Find("Door2in");
			tGO.transform.localRotation = Quaternion.Euler(0, 180, 0);
		}
		//doorPowered
		if(PlayerPrefs.GetInt("isDoorPowered1") == 1) Control.isDoorPowered[1] = true;
		// Like the other flags restored on one line, these are only ever set to true. A stored 0
		// keeps the existing Control value.
		if(PlayerPrefs.GetInt("isDoorPowered2") == 1) Control.isDoorPowered[2] = true;
		//doorSolved
		if(PlayerPrefs.GetInt("isDoorSolved1") == 1) Control.isDoorSolved[1] = true;
		// The solved flags follow the same rule: they can only be set to true here.
		if(PlayerPrefs.GetInt("isDoorSolved2") == 1) Control.isDoorSolved[2] = true;
		//Pipe 04
		tGO = GameObject.Find("FactoryPipe04");
		// This is a world rotation, not a local one, built from the three saved angles. A missing
		// save gives (0,0,0), so the pipe is reset to no rotation.
		tGO.transform.rotation = Quaternion.Euler(PlayerPrefs.GetFloat("Pipe04RotationX"), PlayerPrefs.GetFloat("Pipe04RotationY"), PlayerPrefs.GetFloat("Pipe04RotationZ"));
		Control.Pipe04Rotation.x = PlayerPrefs.GetFloat("Pipe04RotationX");
		Control.Pipe04Rotation.y = PlayerPrefs.GetFloat("Pipe04RotationY");
		Control.Pipe04Rotation.z = PlayerPrefs.GetFloat("Pipe04RotationZ");
		
		tGO = GameObject.Find("FactoryPipe04collision2");
		// The collision object gets the same rotation so that collisions match the visible pipe.
		tGO.transform.rotation = Quaternion.Euler(PlayerPrefs.GetFloat("Pipe04RotationX"), PlayerPrefs.GetFloat("Pipe04RotationY"), PlayerPrefs.GetFloat("Pipe04RotationZ"));
		/*--------------------------------------*/
		//FACTORY STUFF
		//CRYSTALS
		if(PlayerPrefs.GetString("crystalHolder1") == "r"){
			// Each holder can show a red object, a blue object or neither. The three ifs compare
			// against different strings, so at most one branch runs for each holder.
			Control.crystalHolder[1] = "r";
			tGO = GameObject.Find("FactoryCrystal001r");
			tGO.transform.renderer.enabled = true;
			tGO = GameObject.Find("FactoryCrystal001b");
			tGO.transform.renderer.enabled = false;
		}
		// A blue crystal also sets the holder's beam _Fade to 0.4 and retags its button trigger as
		// "Interactive", which the red branch does not do.
		if(PlayerPrefs.GetString("crystalHolder1") == "b"){
			Control.crystalHolder[1] = "b";
			tGO = GameObject.Find("FactoryCrystal001b");
			tGO.transform.renderer.enabled = true;
			tGO = GameObject.Find("FactoryCrystal001r");
			tGO.transform.renderer.enabled = false;
		
			tGO = GameObject.Find("FactoryCrystalHolderBeam001");
			tGO.transform.renderer.material.SetFloat("_Fade", .4f);
			tGO = GameObject.Find("FactoryCrystalHolderButtonTrigger011");
			tGO.tag = "Interactive";
		}
		// PlayerPrefs.GetString returns an empty string for a missing key, so a game with no save
		// takes this branch and hides both crystal objects.
		if(PlayerPrefs.GetString("crystalHolder1") == string.Empty){
			Control.crystalHolder[1] = string.Empty;
			tGO = GameObject.Find("FactoryCrystal001r");
			tGO.transform.renderer.enabled = false;
			tGO = GameObject.Find("FactoryCrystal001b");
			tGO.transform.renderer.enabled = false;
		}
		//crystal2
		if(PlayerPrefs.GetString("crystalHolder2") == "r"){
			Control.crystalHolder[2] = "r";
			tGO = GameObject.Find("FactoryCrystal002r");
			tGO.transform.renderer.enabled = true;
			tGO = GameObject.Find("FactoryCrystal002b");
			tGO.transform.renderer.enabled = false;
		}
		if(PlayerPrefs.GetString("crystalHolder2") == "b"){
			Control.crystalHolder[2] = "b";
			tGO = GameObject.Find("FactoryCrystal002b");
			tGO.transform.renderer.enabled = true;
			tGO = GameObject.Find("FactoryCrystal002r");
			tGO.transform.renderer.enabled = false;

			tGO = GameObject.Find("FactoryCrystalHolderBeam002");
			tGO.transform.renderer.material.SetFloat("_Fade", .4f);
			tGO = GameObject.Find("FactoryCrystalHolderButtonTrigger012");
			tGO.tag = "Interactive";
		}
		if(PlayerPrefs.GetString("crystalHolder2") == string.Empty){
			Control.crystalHolder[2] = string.Empty;
			tGO = GameObject.Find("FactoryCrystal002r");
			tGO.transform.renderer.enabled = false;
			tGO = GameObject.Find("FactoryCrystal002b");
			tGO.transform.renderer.enabled = false;
		}
		//crystal4
		if(PlayerPrefs.GetString("crystalHolder4") == "r"){
			Control.crystalHolder[4] = "r";
			tGO = GameObject.Find("FactoryCrystal004r");
			tGO.transform.renderer.enabled = true;
			tGO = GameObject.Find("FactoryCrystal004b");
			tGO.transform.renderer.enabled = false;
		}
		if(PlayerPrefs.GetString("crystalHolder4") == "b"){
			Control.crystalHolder[4] = "b";
			tGO = GameObject.Find("FactoryCrystal004b");
			tGO.transform.renderer.enabled = true;
			tGO = GameObject.Find("FactoryCrystal004r");
			tGO.transform.renderer.enabled = false;
		
			tGO = GameObject.Find("FactoryCrystalHolderBeam004");
			tGO.transform.renderer.material.SetFloat("_Fade", .4f);
			tGO = GameObject.Find("FactoryCrystalHolderButtonTrigger014");
			tGO.tag = "Interactive";
		}
		if(PlayerPrefs.GetString("crystalHolder4") == string.Empty){
			Control.crystalHolder[4] = string.Empty;
			tGO = GameObject.Find("FactoryCrystal004r");
			tGO.transform.renderer.enabled = false;
			tGO = GameObject.Find("FactoryCrystal004b");
			tGO.transform.renderer.enabled = false;
		}
		//crystal5
		if(PlayerPrefs.GetString("crystalHolder5") == "r"){
			Control.crystalHolder[5] = "r";
			tGO = GameObject.Find("FactoryCrystal005r");
			tGO.transform.renderer.enabled = true;
			tGO = GameObject.Find("FactoryCrystal005b");
			tGO.transform.renderer.enabled = false;
		}
		if(PlayerPrefs.GetString("crystalHolder5") == "b"){
			Control.crystalHolder[5] = "b";
			tGO = GameObject.Find("FactoryCrystal005b");
			tGO.transform.renderer.enabled = true;
			tGO = GameObject.Find("FactoryCrystal005r");
			tGO.transform.renderer.enabled = false;

			// Holders 5 and 6 share one beam object, FactoryCrystalHolderBeam005+6, so either of
			// them holding blue sets its fade. Neither branch retags a trigger.
			tGO = GameObject.Find("FactoryCrystalHolderBeam005+6");
			tGO.transform.renderer.material.SetFloat("_Fade", .4f);
		}
		if(PlayerPrefs.GetString("crystalHolder5") == string.Empty){
			Control.crystalHolder[5] = string.Empty;
			tGO = GameObject.Find("FactoryCrystal005r");
			tGO.transform.renderer.enabled = false;
			tGO = GameObject.Find("FactoryCrystal005b");
			tGO.transform.renderer.enabled = false;
		}
		//crystal6
		if(PlayerPrefs.GetString("crystalHolder6") == "r"){
			Control.crystalHolder[6] = "r";
			tGO = GameObject.Find("FactoryCrystal006r");
			tGO.transform.renderer.enabled = true;
			tGO = GameObject.Find("FactoryCrystal006b");
			tGO.transform.renderer.enabled = false;
		}
		if(PlayerPrefs.GetString("crystalHolder6") == "b"){
			Control.crystalHolder[6] = "b";
			tGO = GameObject.Find("FactoryCrystal006b");
			tGO.transform.renderer.enabled = true;
			tGO = GameObject.Find("FactoryCrystal006r");
			tGO.transform.renderer.enabled = false;
		
			tGO = GameObject.Find("FactoryCrystalHolderBeam005+6");
			tGO.transform.renderer.material.SetFloat("_Fade", .4f);
		}
		if(PlayerPrefs.GetString("crystalHolder6") == string.Empty){
			Control.crystalHolder[6] = string.Empty;
			tGO = GameObject.Find("FactoryCrystal006r");
			tGO.transform.renderer.enabled = false;
			tGO = GameObject.Find("FactoryCrystal006b");
			tGO.transform.renderer.enabled = false;
		}
		
		//PLAYER CRYSTAL
		//restore players crystal to inventory
		if(PlayerPrefs.GetString("playerCrystal") == "b"){
			// The carried crystal is shown by shifting the Inventory texture offset: (0.5, 0) for
			// blue and (0.5, 0.5) for red. With any other value, both Control.playerCrystal and
			// the inventory offset are left unchanged.
			Control.playerCrystal = "b";
			tGO = GameObject.Find("Inventory");
			tGO.transform.renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(.5f, 0));
		}
		if(PlayerPrefs.GetString("playerCrystal") == "r"){
			Control.playerCrystal = "r";
			tGO = GameObject.Find("Inventory");
			tGO.transform.renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(.5f, .5f));
		}
		
		//pipe puzzle
		//pipe01
		Control.currentState[1] = PlayerPrefs.GetInt("currentState1");
		// Pipe 01 has two saved arrangements, and each sets a world rotation and swaps in its own
		// lightmap. State 0, or a missing key, leaves the pipe as the scene placed it.
		if(Convert.ToInt32(Control.currentState[1]) == 1){
			tGO = GameObject.Find("FactoryPipe01");
			tGO.transform.rotation = Quaternion.Euler(180,180,0);
			tGO.transform.renderer.material.SetTexture("_LightMap", lightmaps[0]);
		}else if(Convert.ToInt32(Control.currentState[1]) == 2){
			tGO = GameObject.Find("FactoryPipe01");
			tGO.transform.rotation = Quaternion.Euler(90,180,0);
			tGO.transform.renderer.material.SetTexture("_LightMap", lightmaps[1]);
		}
		//pipe02	
		Control.currentState[4] = PlayerPrefs.GetInt("currentState4");
		if(Convert.ToInt32(Control.currentState[4]) == 1){
			tGO = GameObject.Find("FactoryPipe02");
			// State 1 moves FactoryPipe02 to a fixed world position instead of applying an offset.
			tGO.transform.position = new Vector3(-111.5f, 13.5f, 119.5f);
		}
		//pipe03
		Control.currentState[2] = PlayerPrefs.GetInt("currentState2");
		// State 1 sets FactoryPipe03's world yaw to 270 degrees. Other values leave it unchanged.
		if(Convert.ToInt32(Control.currentState[2]) == 1){
			tGO = GameObject.Find("FactoryPipe03");
			tGO.transform.rotation = Quaternion.Euler(0, 270, 0);
		}
				
		
		//Factory Valves
		if(PlayerPrefs.GetInt("isFactoryValveOn1") == 1){
			// A valve that is on is shown with a 0.9 grey tint on its material.
			Control.isFactoryValveOn[1] = true;
			tGO = GameObject.Find("FactoryValve001");
			tGO.transform.renderer.material.SetColor("_Color", new Color(0.9f, 0.9f, 0.9f));		
		}	
		if(PlayerPrefs.GetInt("isFactoryValveOn2") == 1){
			Control.isFactoryValveOn[2] = true;
			tGO = GameObject.Find("FactoryValve002");
			tGO.transform.renderer.material.SetColor("_Color", new Color(0.9f, 0.9f, 0.9f));		
		}	
		if(PlayerPrefs.GetInt("isFactoryValveOn3") == 1){
			Control.isFactoryValveOn[3] = true;
			tGO = GameObject.Find("FactoryValve003");
			tGO.transform.renderer.material.SetColor("_Color", new Color(0.9f, 0.9f, 0.9f));		
		}	
		if(PlayerPrefs.GetInt("isFactoryValveOn4") == 1){
			Control.isFactoryValveOn[4] = true;
			tGO = GameObject.Find("FactoryValve004");
			tGO.transform.renderer.material.SetColor("_Color", new Color(0.9f, 0.9f, 0.9f));		
		}	
		if(PlayerPrefs.GetInt("isFactoryValveOn5") == 1){
			Control.isFactoryValveOn[5] = true;
			tGO = GameObject.Find("FactoryValve005");
			tGO.transform.renderer.material.SetColor("_Color", new Color(0.9f, 0.9f, 0.9f));		
		}	
		if(PlayerPrefs.GetInt("isFactoryValveOn6") == 1){
			Control.isFactoryValveOn[6] = true;
			tGO = GameObject.Find("FactoryValve006");
			tGO.transform.renderer.material.SetColor("_Color", new Color(0.9f, 0.9f, 0.9f));		
		}	
	
		//Waterfall Gate
		if(PlayerPrefs.GetInt("gateToWaterfall") == 1){
			// The open gate is shown by moving PipeBlock to a fixed world position. Only the value
			// 1 is handled.
			Control.gateToWaterfall = 1;
			tGO = GameObject.Find("PipeBlock");
			tGO.transform.position = new Vector3(0, -2.6f, 0);
		}
		
		//holo room door
		if(PlayerPrefs.GetInt("isHoloDoorOpen") == 1){
			// The open holo door is moved to a fixed world position.
			Control.isHoloDoorOpen = true;
			tGO = GameObject.Find("HoloRoomDoor");
			tGO.transform.position = new Vector3(-.3f, -5.8f, -1.2f);
		}	
		
		//factory door
		if(PlayerPrefs.GetInt("isFactoryDoorOpen") == 1){
			// The open factory door has its world rotation reset to identity.
			Control.isFactoryDoorOpen = true;
			tGO = GameObject.Find("FactoryEntranceDoor");
			tGO.transform.rotation = Quaternion.Euler(0, 0, 0);
		}	
		
		
		//cave tunnel lit
		if(PlayerPrefs.GetInt("isCaveTunnelLit") == 1){
			// The lit tunnel sets _FadeValue to 1 on three materials, lifts TunnelLights to Y = 0
			// and drops blockCube to Y = -10. The Control flag is set last, after the scene
			// objects.
			tGO = GameObject.Find("CaveTunnel");
			tGO.transform.renderer.material.SetFloat("_FadeValue", 1);
			tGO = GameObject.Find("CaveTunnelGround");
			tGO.transform.renderer.material.SetFloat("_FadeValue", 1);
			tGO = GameObject.Find("Pipes01");
			tGO.transform.renderer.material.SetFloat("_FadeValue", 1);
			tGO = GameObject.Find("TunnelLights");
			tGO.transform.position = new Vector3(tGO.transform.position.x, 0, tGO.transform.position.z);
			tGO = GameObject.Find("blockCube");
			tGO.transform.position = new Vector3(tGO.transform.position.x, -10, tGO.transform.position.z);
			Control.isCaveTunnelLit = true;
		}
		
		//reactors in factory are on
		if(PlayerPrefs.GetInt("isReactorsOn") == 1){
			// ReactorsOn both rebuilds the scene and sets the reactor flags in Control, so this
			// block sets no Control fields itself.
			ReactorsOn();
		}

		/*--------------------------------------*/
		//SETTINGS
		//last turnSpeed setting
		Control.turnSpeed = PlayerPrefs.GetFloat("SettingsTurnSpeed");
		// Zero is what GetFloat returns for a missing key, so an unsaved game gets the default
		// speed of 1.
		if(Control.turnSpeed == 0) Control.turnSpeed = 1;
		
		// Exact float comparisons work here because 0.5, 0.75, 1, 1.25 and 1.5 are exactly
		// representable in binary. Any other stored speed is applied but ticks no checkbox. A
		// ticked checkbox is shown by a texture offset of 0.11.
		if(Control.turnSpeed == 0.5f){
			tGO = GameObject.Find("TurnCheck1");
			tGO.transform.renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(.11f, 0));
		}else if(Control.turnSpeed == 0.75f){
			tGO = GameObject.Find("TurnCheck2");
			tGO.transform.renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(.11f, 0));
		}else if(Control.turnSpeed == 1){
			tGO = GameObject.Find("TurnCheck3");
			tGO.transform.renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(.11f, 0));
		}else if(Control.turnSpeed == 1.25f){
			tGO = GameObject.Find("TurnCheck4");
			tGO.transform.renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(.11f, 0));
		}else if(Control.turnSpeed == 1.5f){
			tGO = GameObject.Find("TurnCheck5");
			tGO.transform.renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(.11f, 0));
		}
		//last walkSpeed setting.
		Control.walkSpeed = PlayerPrefs.GetFloat("SettingsWalkSpeed");
		// Walk speed uses the same default of 1 and the same five checkbox values as turn speed.
		if(Control.walkSpeed == 0) Control.walkSpeed = 1;
		
		if(Control.walkSpeed == 0.5f){
			tGO = GameObject.Find("WalkCheck1");
			tGO.transform.renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(.11f, 0));
		}else if(Control.walkSpeed == 0.75f){
			tGO = GameObject.Find("WalkCheck2");
			tGO.transform.renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(.11f, 0));
		}else if(Control.walkSpeed == 1){
			tGO = GameObject.Find("WalkCheck3");
			tGO.transform.renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(.11f, 0));
		}else if(Control.walkSpeed == 1.25f){
			tGO = GameObject.Find("WalkCheck4");
			tGO.transform.renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(.11f, 0));
		}else if(Control.walkSpeed == 1.5f){
			tGO = GameObject.Find("WalkCheck5");
			tGO.transform.renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(.11f, 0));
		}
		
		//isColorCorrectionON
		if(PlayerPrefs.GetInt("isColorCorrectionOn") == 0){
			// With colour correction off, all six vignette objects are hidden whatever the
			// location, and the checkbox offset is cleared to 0.
			Control.isColorCorrectionOn = false;
			tGO = GameObject.Find("Vignetting");
			tGO.transform.renderer.enabled = false;
			tGO = GameObject.Find("Vignetting2");
			tGO.transform.renderer.enabled = false;
			tGO = GameObject.Find("VignettingT");
			tGO.transform.renderer.enabled = false;
			tGO = GameObject.Find("VignettingT2");
			tGO.transform.renderer.enabled = false;
			tGO = GameObject.Find("VignettingM");
			tGO.transform.renderer.enabled = false;
			tGO = GameObject.Find("VignettingM2");
			tGO.transform.renderer.enabled = false;
			tGO = GameObject.Find("CCCheckPoint");
			tGO.transform.renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(0, 0));
		}else{
			// With colour correction on, only the vignette pair for the current location is
			// enabled. The other pairs keep their scene state, and the checkbox is ticked in every
			// case.
			Control.isColorCorrectionOn = true;
			//cave01,2,3   factory
			if(Control.location == "cave01" || Control.location == "cave02" || Control.location == "cave03" || Control.location == "factory"){
				tGO = GameObject.Find("Vignetting");
				tGO.transform.renderer.enabled = true;
				tGO = GameObject.Find("Vignetting2");
				tGO.transform.renderer.enabled = true;
			}
			//tram
			if(Control.location == "tram"){
				tGO = GameObject.Find("VignettingT");
				tGO.transform.renderer.enabled = true;
				tGO = GameObject.Find("VignettingT2");
				tGO.transform.renderer.enabled = true;
			}
			//maze
			if(Control.location == "maze"){
				tGO = GameObject.Find("VignettingM");
				tGO.transform.renderer.enabled = true;
				tGO = GameObject.Find("VignettingM2");
				tGO.transform.renderer.enabled = true;
			}
			tGO = GameObject.Find("CCCheckPoint");
			tGO.transform.renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(.11f, 0));
		}

		//isGround3DOn
		if(PlayerPrefs.GetInt("isGround3DOn") == 1){
			// With ground 3D on, only the ground layers for the current location are enabled. When
			// it is off, nothing is hidden and Control.isGround3DOn is left unchanged.
			Control.isGround3DOn = true;
			tGO = GameObject.Find("3DCheckPoint");
			tGO.transform.renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(.11f, 0));
			//cave01,2,3
			if(Control.location == "cave01" || Control.location == "cave02" || Control.location == "cave03"){
				tGO = GameObject.Find("GroundLayer01");
				tGO.transform.renderer.enabled = true;
				tGO = GameObject.Find("GroundLayer03");
				tGO.transform.renderer.enabled = true;
				tGO = GameObject.Find("GroundLayer04");
				tGO.transform.renderer.enabled = true;
				tGO = GameObject.Find("GroundLayer05");
				tGO.transform.renderer.enabled = true;
			}
			//factory
			if(Control.location == "factory"){
				tGO = GameObject.Find("FactoryGround1");
				tGO.transform.renderer.enabled = true;
				tGO = GameObject.Find("FactoryGround2");
				tGO.transform.renderer.enabled = true;
				tGO = GameObject.Find("FactoryGround3");
				tGO.transform.renderer.enabled = true;
			}
		}
		
		//simpleControls
		if(PlayerPrefs.GetInt("simpleControls") == 1) Control.simpleControls = true;
		else Control.simpleControls = false;
		// The two control checkboxes work as a pair: exactly one gets the ticked offset of 0.11
		// and the other gets 0.
		if(Control.simpleControls){
			tGO = GameObject.Find("ArrowsCheck");
			tGO.transform.renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(.11f, 0));
			tGO = GameObject.Find("ThumbCheck");
			tGO.transform.renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(0, 0));
		}else{
			tGO = GameObject.Find("ArrowsCheck");
			tGO.transform.renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(0, 0));
			tGO = GameObject.Find("ThumbCheck");
			tGO.transform.renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(.11f, 0));
		}
		//invertX
		if(PlayerPrefs.GetInt("invertX") == 1){
			// The invert checkboxes are only ever ticked here. When the stored value is 0, neither
			// the flag nor the checkbox texture is changed.
			Control.invertX = true;
			tGO = GameObject.Find("InvertXcheck");
			tGO.transform.renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(.11f, 0));
		}
		//invertY
		if(PlayerPrefs.GetInt("invertY") == 1){
			Control.invertY = true;
			tGO = GameObject.Find("InvertYcheck");
			tGO.transform.renderer.materials[0].SetTextureOffset("_MainTex", new Vector2(.11f, 0));
		}
		
		
		/*--------------------------------------*/
		//FUNCTIONS
		TouchNav nav = GameObject.Find("_Player").GetComponent(typeof(TouchNav)) as TouchNav;
		nav.setGUI(); //reposition GUI.
		
		
		//after data is loaded, go through Control to make sure puzzles are triggered if they need to be.
		Control con = GameObject.Find("_Manager").GetComponent(typeof(Control)) as Control;
		con.Check();

		
		
		
	}
	/*--------------------------------------*/
	//REACTORS ON
	//the reactors in the factory come on: sounds, glow, rods, fades, symbol screen, beam and tram.
	public virtual void ReactorsOn(){
		// ReactorsOn has no guard, so calling it again restarts the audio and repeats every step.
		// It plays six reactor audio sources, raises objects into view by setting their Y
		// positions, brings materials to full fade, and sets the Control flags near the end.
		tGO = GameObject.Find("Audio_Reactor1");
		tGO.audio.Play();
		tGO = GameObject.Find("Audio_Reactor2");
		tGO.audio.Play();
		tGO = GameObject.Find("Audio_Reactor3");
		tGO.audio.Play();
		tGO = GameObject.Find("Audio_Reactor4");
		tGO.audio.Play();
		tGO = GameObject.Find("Audio_Reactor5");
		tGO.audio.Play();
		tGO = GameObject.Find("Audio_Reactor6");
		tGO.audio.Play();
		
		// GroundGlow is set to Y = 0.03, just above ground level, and the hot rods are set to Y =
		// 0. Their X and Z are kept.
		tGO = GameObject.Find("GroundGlow");
		tGO.transform.position = new Vector3(tGO.transform.position.x, .03f, tGO.transform.position.z);
		tGO = GameObject.Find("KlunasHotRods");
		tGO.transform.position = new Vector3(tGO.transform.position.x, 0, tGO.transform.position.z);
		
		// _FadeValue = 1 is the same value the tunnel-lit restore uses to bring a material to full
		// visibility.
		tGO = GameObject.Find("Wall");
		tGO.transform.renderer.material.SetFloat("_FadeValue", 1);
		tGO = GameObject.Find("SphereRoomPipes");
		tGO.transform.renderer.material.SetFloat("_FadeValue", 1);
		tGO = GameObject.Find("Klunas2001");
		tGO.transform.renderer.material.SetFloat("_FadeValue", 1);
		tGO = GameObject.Find("Klunas2002");
		tGO.transform.renderer.material.SetFloat("_FadeValue", 1);
		tGO = GameObject.Find("Klunas2003");
		tGO.transform.renderer.material.SetFloat("_FadeValue", 1);
		tGO = GameObject.Find("Klunas2004");
		tGO.transform.renderer.material.SetFloat("_FadeValue", 1);
		tGO = GameObject.Find("Klunas2005");
		tGO.transform.renderer.material.SetFloat("_FadeValue", 1);
		tGO = GameObject.Find("Klunas2006");
		tGO.transform.renderer.material.SetFloat("_FadeValue", 1);
		tGO = GameObject.Find("SymbolScreenMain");
		// The symbol screen texture scale is set to (1, 1) so the whole texture is shown.
		tGO.transform.renderer.material.SetTextureScale("_MainTex", new Vector2(1,1));
		
		// Index 0 of isCollectorBeamOn is only set here. Save stores indices 1 to 5, so this beam
		// comes back through isReactorsOn rather than through its own key.
		Control.isCollectorBeamOn[0] = true;
		Control.isReactorsOn = true;
		
		tGO = GameObject.Find("Tram");
		// The tram is placed at a fixed local position relative to its parent.
		tGO.transform.localPosition = new Vector3(0,0,-1.85f);
	}
}
