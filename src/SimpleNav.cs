/// <summary>
/// Drives a rigidbody first-person player from touch input. Start sizes and places the on-screen
/// buttons by screen DPI. Update reads only the first touch: a forward or back button starts
/// thrust, the snapshot button starts a CameraShot coroutine on this object, and any other touch
/// tries to interact with what it points at, then starts looking. Update only sets isMoving,
/// moveSpeed, isRotating and touchOffset, and FixedUpdate turns them into forces, body yaw and
/// camera pitch. The static freezePlayer blocks thrust for every instance.
/// </summary>
[System.Serializable]
public class SimpleNav : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Force per physics step; FixedUpdate also uses one tenth of the chosen value as the speed
	/// where thrust is cancelled.
	/// </summary>
	public float AirMoveSpeed = 0.2f;
	public float GroundMoveSpeed = 0.5f;
	public float BackMoveSpeed = 0.5f;
	public UnityEngine.GameObject icon;
	public UnityEngine.GUITexture buttonForward;
	public UnityEngine.GUITexture buttonBack;
	public UnityEngine.GUITexture buttonSnapshot;
	public UnityEngine.GUITexture buttonMenu;
	public UnityEngine.GUITexture fastForward;
	public UnityEngine.Renderer display;
	private UnityEngine.Vector2 TexOffset = new UnityEngine.Vector2(0f, 0.5f);
	private UnityEngine.Vector2 TexReset = new UnityEngine.Vector2(0f, 0f);
	private UnityEngine.Vector2 screenCenter = new UnityEngine.Vector2(400, 240);
	private int screenWidth;
	private int screenHeight;
	/// <summary>
	/// Signed: positive for forward, negative for back. FixedUpdate picks its speed check by this
	/// sign, and the value stays after the finger lifts.
	/// </summary>
	private float moveSpeed = 0.5f;
	private bool onGround = true;
	private bool isMoving;
	private bool isRotating;
	private UnityEngine.Vector2 touchOrigin;
	private UnityEngine.Vector2 touchOffset;
	private float touchTimeOffset;
	private UnityEngine.Rigidbody rb;
	private UnityEngine.Transform t;
	private float lookRotFirst;
	private float lookRot;
	/// <summary>
	/// Keeps the previous step's value, so look input is smoothed over successive physics steps.
	/// </summary>
	private UnityEngine.Vector2 lookDamp;
	private UnityEngine.Vector2 lookDampMem;
	private UnityEngine.Ray ray;
	private UnityEngine.Ray ray2;
	private UnityEngine.RaycastHit hit;
	private bool fingerDown;
	private bool InteractiveFingerDown;
	private string cleanObjectName;
	private float GUIscale;
	private System.Object horizontal;
	private System.Object vertical;
	private int lookFingerID;
	private UnityEngine.GameObject tGO;
	[System.NonSerialized]
	public static float lookSpeed = 2;
	[System.NonSerialized]
	public static bool freezePlayer;
	[System.NonSerialized]
	public static string touchBeganObject;
	public virtual void Start()
	{
		rigidbody.freezeRotation = true;
		rb = rigidbody;
		screenCenter = new UnityEngine.Vector2(UnityEngine.Screen.currentResolution.width / 2, UnityEngine.Screen.currentResolution.height / 2);
		screenWidth = UnityEngine.Screen.width;
		screenHeight = UnityEngine.Screen.height;
		// With a 326 dpi screen, 326 / 218 is about 1.5. Screen.dpi is 0 when unknown, so 1.5 is
		// used then.
		if (UnityEngine.Screen.dpi > 0)
			GUIscale = UnityEngine.Screen.dpi / 218;
		else
			GUIscale = 1.5f;
		// pixelInset is a struct property, so each field is changed on a copy and assigned back. A
		// 165 px side at scale 1.5 becomes 247.5 px.
		UnityEngine.Rect pixelInset0 = buttonForward.pixelInset;
		pixelInset0.width = 165 * GUIscale;
		buttonForward.pixelInset = pixelInset0;
		UnityEngine.Rect pixelInset1 = buttonForward.pixelInset;
		pixelInset1.height = 165 * GUIscale;
		buttonForward.pixelInset = pixelInset1;
		UnityEngine.Rect pixelInset2 = buttonBack.pixelInset;
		pixelInset2.width = 165 * GUIscale;
		buttonBack.pixelInset = pixelInset2;
		UnityEngine.Rect pixelInset3 = buttonBack.pixelInset;
		pixelInset3.height = 165 * GUIscale;
		buttonBack.pixelInset = pixelInset3;
		UnityEngine.Rect pixelInset4 = buttonSnapshot.pixelInset;
		pixelInset4.width = 165 * GUIscale;
		buttonSnapshot.pixelInset = pixelInset4;
		UnityEngine.Rect pixelInset5 = buttonSnapshot.pixelInset;
		pixelInset5.height = 165 * GUIscale;
		buttonSnapshot.pixelInset = pixelInset5;
		UnityEngine.Rect pixelInset6 = buttonSnapshot.pixelInset;
		// Offsets the button by screen height minus its own height, putting its bottom one
		// button-height below the screen height.
		pixelInset6.y = screenHeight - buttonSnapshot.pixelInset.height;
		buttonSnapshot.pixelInset = pixelInset6;
		UnityEngine.Rect pixelInset7 = buttonMenu.pixelInset;
		pixelInset7.width = 128 * GUIscale;
		buttonMenu.pixelInset = pixelInset7;
		UnityEngine.Rect pixelInset8 = buttonMenu.pixelInset;
		pixelInset8.height = 128 * GUIscale;
		buttonMenu.pixelInset = pixelInset8;
		UnityEngine.Rect pixelInset9 = buttonMenu.pixelInset;
		// Same step horizontally, so the button's right side lands at the screen width.
		pixelInset9.x = screenWidth - buttonMenu.pixelInset.width;
		buttonMenu.pixelInset = pixelInset9;
		UnityEngine.Rect pixelInset10 = buttonMenu.pixelInset;
		pixelInset10.y = screenHeight - buttonMenu.pixelInset.height;
		buttonMenu.pixelInset = pixelInset10;
		UnityEngine.Rect pixelInset11 = fastForward.pixelInset;
		pixelInset11.width = 165 * GUIscale;
		fastForward.pixelInset = pixelInset11;
		UnityEngine.Rect pixelInset12 = fastForward.pixelInset;
		pixelInset12.height = 165 * GUIscale;
		fastForward.pixelInset = pixelInset12;
		UnityEngine.Rect pixelInset13 = fastForward.pixelInset;
		pixelInset13.x = screenWidth - fastForward.pixelInset.width;
		fastForward.pixelInset = pixelInset13;
		// Sized and placed like the others but starts hidden.
		fastForward.enabled = false;
	}
	
	public virtual void Update()
	{
		// Touch input: walk buttons, snapshot button, or tap and look
		if (UnityEngine.Input.touchCount > 0)
		{
			UnityEngine.Touch touch = UnityEngine.Input.GetTouch(0);
			if (touch.phase == UnityEngine.TouchPhase.Began)
			{
				// Hit tests run in order and the first match wins; a touch outside every button
				// becomes a look-and-interact touch.
				if (buttonForward.HitTest(touch.position))
				{
					isMoving = true;
					// The speed is chosen once when the touch begins, so a change of onGround
					// during the hold does not alter it.
					moveSpeed = onGround ? GroundMoveSpeed : AirMoveSpeed;
				}
				else if (buttonBack.HitTest(touch.position))
				{
					isMoving = true;
					moveSpeed = -BackMoveSpeed;
				}
				else if (buttonSnapshot.HitTest(touch.position))
				{
					// CameraShot must sit on this same GameObject; the coroutine runs on that
					// component.
					CameraShot shot = ((CameraShot) GetComponent(typeof(CameraShot)));
					shot.StartCoroutine_Auto(shot.screenShot());
				}
				else
				{
					interactWith();
					// The origin stays fixed for the whole touch, so holding a finger away from it
					// keeps turning, like a joystick.
					touchOrigin = touch.position;
					isRotating = true;
				}
			}
			if (touch.phase == UnityEngine.TouchPhase.Moved && isRotating)
			{
				touchOffset = touch.position - touchOrigin;
			}
			if (touch.phase == UnityEngine.TouchPhase.Ended)
			{
				isMoving = false;
				isRotating = false;
				touchOffset = UnityEngine.Vector2.zero;
			}
		}
	}
	
	public virtual void interactWith()
	{
		// Casts from the main camera through the touch point, reaching at most 3 units.
		ray = Control.mainCamera.ScreenPointToRay(UnityEngine.Input.touches [0].position);
		if ((UnityEngine.Physics.Raycast(ray, out hit, 3) && (hit.transform.tag == "Interactive")))
		{
			// Drops the last three characters, so "Valve001" becomes "Valve". Each known name
			// below then sends Touched to that object's matching script; a name matching none does
			// nothing.
			cleanObjectName = hit.transform.name.Substring(0, hit.transform.name.Length - 3);
			print(cleanObjectName);
			if (cleanObjectName == "Valve")
			{
				// Looks the object up again by its full name, so the Touched call goes to
				// whichever object with that name Find returns.
				Valve oScript = ((Valve) UnityEngine.GameObject.Find(hit.transform.name).GetComponent(typeof(Valve)));
				oScript.Touched();
			}
			if (cleanObjectName == "ButtonA")
			{
				ButtonA oScript = ((ButtonA) UnityEngine.GameObject.Find(hit.transform.name).GetComponent(typeof(ButtonA)));
				oScript.Touched();
			}
			if (cleanObjectName == "Door1Button")
			{
				Door1Button oScript = ((Door1Button) UnityEngine.GameObject.Find(hit.transform.name).GetComponent(typeof(Door1Button)));
				oScript.Touched();
			}
			if (cleanObjectName == "Dot")
			{
				Dot oScript = ((Dot) UnityEngine.GameObject.Find(hit.transform.name).GetComponent(typeof(Dot)));
				oScript.Touched();
			}
			if (cleanObjectName == "Sign")
			{
				Sign oScript = ((Sign) UnityEngine.GameObject.Find(hit.transform.name).GetComponent(typeof(Sign)));
				oScript.Touched();
			}
			if (cleanObjectName == "FactoryCrystalHolderButtonTrigger")
			{
				FactoryCrystalHolderButtonTrigger oScript = ((FactoryCrystalHolderButtonTrigger) UnityEngine.GameObject.Find(hit.transform.name).GetComponent(typeof(FactoryCrystalHolderButtonTrigger)));
				oScript.Touched();
			}
			if (cleanObjectName == "FactoryPipeTriggerLocal")
			{
				FactoryPipeTriggerLocal oScript = ((FactoryPipeTriggerLocal) UnityEngine.GameObject.Find(hit.transform.name).GetComponent(typeof(FactoryPipeTriggerLocal)));
				oScript.Touched();
			}
			if (cleanObjectName == "FactoryCrystalHolderCrystalTrigger")
			{
				FactoryCrystalHolderCrystalTrigger oScript = ((FactoryCrystalHolderCrystalTrigger) UnityEngine.GameObject.Find(hit.transform.name).GetComponent(typeof(FactoryCrystalHolderCrystalTrigger)));
				oScript.Touched();
			}
			if (cleanObjectName == "FactoryValve")
			{
				FactoryValve oScript = ((FactoryValve) UnityEngine.GameObject.Find(hit.transform.name).GetComponent(typeof(FactoryValve)));
				oScript.Touched();
			}
			if (cleanObjectName == "DoorBackButton")
			{
				DoorBackButton oScript = ((DoorBackButton) UnityEngine.GameObject.Find(hit.transform.name).GetComponent(typeof(DoorBackButton)));
				oScript.Touched();
			}
		}
	}
	
	public virtual void FixedUpdate()
	{
		// Movement
		if (isMoving && !freezePlayer)
		{
			rb.AddRelativeForce(moveSpeed * UnityEngine.Vector3.forward);
		}
		// When local forward speed passes moveSpeed / 10 (0.05 for 0.5), this pushes back with the
		// same force as the thrust. The net force becomes zero and acceleration stops.
		if (!(transform.InverseTransformDirection(rigidbody.velocity).z <= moveSpeed / 10) && moveSpeed > 0)
		{
			rb.AddRelativeForce(moveSpeed * -UnityEngine.Vector3.forward);
		}
		// Mirror case for backing: with moveSpeed -0.5 the limit is -0.05, and moveSpeed *
		// -forward pushes forward by 0.5.
		if (!(transform.InverseTransformDirection(rigidbody.velocity).z >= moveSpeed / 10) && moveSpeed < 0)
		{
			rb.AddRelativeForce(moveSpeed * -UnityEngine.Vector3.forward);
		}
		
		// Stop
		if (!(rb.velocity.magnitude <= 1) && !isMoving && onGround)
		{
			rb.AddForce(- rb.velocity.x * 25, 0, - rb.velocity.z * 25);
		}
		
		// Look
		if (isRotating)
		{
			// Each step computes (previous + offset) / lookSpeed. With lookSpeed 2 and a steady
			// offset of 10, the values go 5, 7.5, 8.75 toward 10.
			lookDamp.x = (lookDamp.x + touchOffset.x) / lookSpeed;
			// Yaw turns the whole body at lookDamp.x * 10 degrees per second, while pitch below
			// turns only the camera.
			rb.MoveRotation(rb.rotation * UnityEngine.Quaternion.Euler(UnityEngine.Vector3.up * (lookDamp.x * 10) * UnityEngine.Time.deltaTime));
			// Subtracted so an upward drag gives a negative x rotation, which tilts the camera up.
			lookDamp.y = (lookDamp.y - touchOffset.y) / lookSpeed;
			Control.mainCamera.transform.Rotate(lookDamp.y / 5, 0, 0, UnityEngine.Space.Self);
			// eulerAngles.x reads 0 to 360, so 60 to 180 means looking down past 60 degrees and
			// 180 to 300 means looking up past 60. Pitch is held within 60 degrees either way.
			if (Control.mainCamera.transform.eulerAngles.x < 180 && Control.mainCamera.transform.eulerAngles.x > 60)
			{
				UnityEngine.Vector3 eulerAngles0 = Control.mainCamera.transform.eulerAngles;
				eulerAngles0.x = 60;
				Control.mainCamera.transform.eulerAngles = eulerAngles0;
			}
			if (Control.mainCamera.transform.eulerAngles.x > 180 && Control.mainCamera.transform.eulerAngles.x < 300)
			{
				UnityEngine.Vector3 eulerAngles1 = Control.mainCamera.transform.eulerAngles;
				eulerAngles1.x = 300;
				Control.mainCamera.transform.eulerAngles = eulerAngles1;
			}
			// Clears any roll the pitch step leaves after the body has yawed.
			UnityEngine.Vector3 eulerAngles2 = Control.mainCamera.transform.eulerAngles;
			eulerAngles2.z = 0;
			Control.mainCamera.transform.eulerAngles = eulerAngles2;
		}
	}
}
