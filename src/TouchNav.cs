/*
 * Sizes and places the on-screen touch buttons for the display's density, then shows or hides them
 * according to the control scheme. Start reads the screen once and scales six GUITextures. It pins
 * the fast-forward button to the right edge and the snapshot and menu buttons to the top edge,
 * then calls setGUI. setGUI centres the menu button and chooses the visible buttons from
 * Control.simpleControls, while hideGUI turns the five main buttons off.
 */
using System;
using UnityEngine;

[Serializable]
public class TouchNav : MonoBehaviour
{
	public Transform cameraPivot;

	public GameObject icon;

	public GUITexture buttonForward;

	public GUITexture buttonBack;

	public GUITexture buttonRun;

	public GUITexture buttonSnapshot;

	public GUITexture buttonMenu;

	public GUITexture fastForward;

	public float speed;

	public int moveStickDiff;

	[NonSerialized]
	public static float rotationX;

	public float rotationY;

	public int minimumY;

	public int maximumY;

	private object rightFingerID;

	private object leftFingerID;

	private Vector2 rightFingerCenter;

	private Vector2 leftFingerCenter;

	private Vector2 mDiff;

	private Vector2 leftFingerInput;

	private Vector2 rightFingerInput;

	private Vector3 moveDirection;

	private Transform thisTransform;

	private CharacterController character;

	private Vector3 cameraVelocity;

	private Vector3 velocity;

	private float movementOriginX;

	private float movementOriginY;

	private RaycastHit hit;

	private Ray ray;

	private bool fingerDown;

	private GameObject tram;

	private Vector2 screenCenter;

	private float GUIscale;

	private Renderer[] allRenderers;

	private GameObject tGO;

	public TouchNav()
	{
		speed = 4f;
		moveStickDiff = 100;
		minimumY = -20;
		maximumY = 20;
		screenCenter = new Vector2(400f, 240f);
	}

	public virtual void Start()
	{
		thisTransform = GetComponent(typeof(Transform)) as Transform;
		character = GetComponent(typeof(CharacterController)) as CharacterController;
		screenCenter = new Vector2(Screen.currentResolution.width / 2, Screen.currentResolution.height / 2);
		tram = GameObject.Find("Tram");
		// Dividing by 218 gives a 218 dpi screen a scale of 1 and a 326 dpi screen about 1.5. A
		// density of 0 or less falls back to 1.5.
		GUIscale = Screen.dpi > 0f ? Screen.dpi / 218f : 1.5f;

		// Movement, run and fast-forward buttons get the large square size, and snapshot and menu
		// get the small one. At scale 1.5 these are 247.5 and 120 pixels.
		float largeSize = 165f * GUIscale;
		float smallSize = 80f * GUIscale;
		Rect inset;

		inset = buttonBack.pixelInset;
		inset.width = largeSize;
		inset.height = largeSize;
		buttonBack.pixelInset = inset;

		inset = buttonForward.pixelInset;
		inset.width = largeSize;
		inset.height = largeSize;
		buttonForward.pixelInset = inset;

		inset = buttonRun.pixelInset;
		inset.width = largeSize;
		inset.height = largeSize;
		buttonRun.pixelInset = inset;

		inset = buttonSnapshot.pixelInset;
		inset.width = smallSize;
		inset.height = smallSize;
		buttonSnapshot.pixelInset = inset;

		inset = buttonMenu.pixelInset;
		inset.width = smallSize;
		inset.height = smallSize;
		buttonMenu.pixelInset = inset;

		inset = fastForward.pixelInset;
		inset.width = largeSize;
		inset.height = largeSize;
		fastForward.pixelInset = inset;

		// The inset is read again after resizing so the x offset uses the new width, which puts
		// the button flush with the right edge. The button starts hidden.
		inset = fastForward.pixelInset;
		inset.x = Screen.width - fastForward.pixelInset.width;
		fastForward.pixelInset = inset;
		fastForward.enabled = false;

		// Snapshot and menu are moved to the top edge using their new heights, so the sizing must
		// happen before this step.
		inset = buttonSnapshot.pixelInset;
		inset.y = Screen.height - buttonSnapshot.pixelInset.height;
		buttonSnapshot.pixelInset = inset;

		inset = buttonMenu.pixelInset;
		inset.y = Screen.height - buttonMenu.pixelInset.height;
		buttonMenu.pixelInset = inset;

		setGUI();
	}

	/// <summary>
	/// Leaves fastForward unchanged.
	/// </summary>
	public virtual void hideGUI()
	{
		(buttonBack.GetComponent(typeof(GUITexture)) as GUITexture).enabled = false;
		(buttonForward.GetComponent(typeof(GUITexture)) as GUITexture).enabled = false;
		(buttonRun.GetComponent(typeof(GUITexture)) as GUITexture).enabled = false;
		(buttonMenu.GetComponent(typeof(GUITexture)) as GUITexture).enabled = false;
		(buttonSnapshot.GetComponent(typeof(GUITexture)) as GUITexture).enabled = false;
	}

	public virtual void setGUI()
	{
		// Centres the menu button from its current width, so it depends on Start's resizing. With
		// a screen 1080 wide and a 120-pixel button, x becomes 540 - 60 = 480.
		Rect rect = buttonMenu.pixelInset;
		rect.x = Screen.width / 2 - buttonMenu.pixelInset.width / 2f;
		buttonMenu.pixelInset = rect;
		// Simple controls show all five buttons. Otherwise only menu and snapshot stay visible and
		// the movement buttons are hidden.
		if (Control.simpleControls)
		{
			(buttonBack.GetComponent(typeof(GUITexture)) as GUITexture).enabled = true;
			(buttonForward.GetComponent(typeof(GUITexture)) as GUITexture).enabled = true;
			(buttonRun.GetComponent(typeof(GUITexture)) as GUITexture).enabled = true;
			(buttonMenu.GetComponent(typeof(GUITexture)) as GUITexture).enabled = true;
			(buttonSnapshot.GetComponent(typeof(GUITexture)) as GUITexture).enabled = true;
		}
		else
		{
			(buttonBack.GetComponent(typeof(GUITexture)) as GUITexture).enabled = false;
			(buttonForward.GetComponent(typeof(GUITexture)) as GUITexture).enabled = false;
			(buttonRun.GetComponent(typeof(GUITexture)) as GUITexture).enabled = false;
			(buttonMenu.GetComponent(typeof(GUITexture)) as GUITexture).enabled = true;
			(buttonSnapshot.GetComponent(typeof(GUITexture)) as GUITexture).enabled = true;
		}
	}

	public virtual void Main()
	{
	}
}
