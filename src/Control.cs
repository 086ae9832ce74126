using UnityEngine;

[System.Serializable]
public class Control : MonoBehaviour {
	//attached to _Manager beside SaveLoad and AreaVisibilityToggle
	//holds the game state that the other scripts share and SaveLoad keeps, arrays indexed from 1
	public static GameObject player;
	public static Camera mainCamera;
	public static Camera endCamera;
	public static string location = "cave01";
	public static string playerCrystal = string.Empty;
	public static float turnSpeed = 1;
	public static float walkSpeed = 1;
	public static int gateToWaterfall;
	public static int lastValve;
	public static bool endGame;
	public static bool simpleControls;
	public static bool invertX;
	public static bool invertY;
	public static bool isColorCorrectionOn;
	public static bool isGround3DOn;
	public static bool isElevator02up;
	public static bool isReactorsOn;
	public static bool isFactoryDoorOpen;
	public static bool isCaveTunnelLit;
	public static bool isHoloDoorOpen;
	public static Vector3 SphereRoomBallColor;
	public static Vector3 Pipe04Rotation;
	
	//room 9, 10, 13
	public static bool[] door1Button = new bool[7];
	public static bool[] dot = new bool[13];
	public static int[] valveCurrentState = {0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1};//1 = start
	public static int[] valve1c = new int[13];
	public static int[] valve2c = new int[13];
	public static int[] collectorRotation = new int[6];
	public static float[] collectorPosition = new float[6];
	public static bool[] isCollectorSet = new bool[6];
	public static bool[] isCollectorBeamOn = new bool[6];//0 = reactors
	public static int[] doorStatus = new int[3];
	public static bool[] isDoorPowered = new bool[3];
	public static bool[] isDoorSolved = new bool[3];
	//factory
	public static string[] crystalHolder = {"", "", "", "", "", "", ""};
	public static int[] currentState = new int[7];
	public static int[] nextState = new int[7];
	public static bool[] isPipeRotating = new bool[7];
	public static bool[] isFactoryValveOn = new bool[7];
	public static int[] stepStoneOrder = new int[9];
	
	public void Awake(){
		player = GameObject.Find("_Player");
		mainCamera = (Camera) GameObject.Find("Main Camera").GetComponent(typeof(Camera));
		endCamera = (Camera) GameObject.Find("End Camera").GetComponent(typeof(Camera));
	}
	
	public void Start(){
		//restore the saved game, if there is one
		if(PlayerPrefs.HasKey("location")){
			SaveLoad linkToScript_Load = (SaveLoad) GetComponent(typeof(SaveLoad));
			linkToScript_Load.GameLoad();
		}
	}
	
	//makes sure the puzzles are triggered if they need to be
	public void Check(){
		//all six factory valves on - the reactors come on
		if(!isReactorsOn && isFactoryValveOn[1] && isFactoryValveOn[2] && isFactoryValveOn[3] && isFactoryValveOn[4] && isFactoryValveOn[5] && isFactoryValveOn[6]){
			SaveLoad linkToScript_Save = (SaveLoad) GetComponent(typeof(SaveLoad));
			linkToScript_Save.ReactorsOn();
		}
		
		//room 10 ball shows the colour of the beams that are on
		GameObject tGO = GameObject.Find("SphereRoomBall");
		tGO.transform.renderer.material.SetColor("_Color", new Color(SphereRoomBallColor.x, SphereRoomBallColor.y, SphereRoomBallColor.z));
	}
}
