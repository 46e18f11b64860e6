/*
 * Runs the player's in-run HUD and effects for a Unity game. Each OnGUI call reads
 * CharacterMotor's velocity, derives speed, stress and shake values, draws digit counters and
 * overlay textures, and handles pause, respawn and the end of a run. Update casts ground probes,
 * handles crouching and the pushes from turbo and blue platforms, fans and free flight, then
 * chooses gravity values for CharacterMotor. Most periodic work runs in coroutines guarded by a
 * bool that is cleared on entry and set again after a WaitForSeconds, so a step restarts only once
 * the previous one ends; these waits use scaled time, so the pause menu's Time.timeScale of 0
 * freezes them. Start resets the static counters, which survive scene reloads, and caches the
 * CharacterController.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// Sits on the player object (it fetches its CharacterController) and keeps run state in static
/// fields; it writes tuning values into CharacterMotor and MainMenu statics.
/// </summary>
public class @global : MonoBehaviour
{
	public int speedGUI;
	/// <summary>
	/// Sampled in GUIinfAnimA as 1 / Time.deltaTime and only shown in the debug label.
	/// </summary>
	public static int fps;
	/// <summary>
	/// Score, raised by one per countdown tick while activ1 is set; OnGUI splits it into five
	/// digits.
	/// </summary>
	public static  int points = 0;
	/// <summary>
	/// Remaining time in countdown ticks; TimeEnd subtracts one per 0.1 * bonusBonusTime seconds,
	/// bonus 4 adds 25, and reaching 0 while activ ends the run.
	/// </summary>
	public static  int time = 0;
	/// <summary>
	/// distance1 / 75, truncated, recomputed in every SpeedFunction call.
	/// </summary>
	public static int distance = 0;
	/// <summary>
	/// Running sum of horizontal speed, added once per SpeedFunctionA step.
	/// </summary>
	public float distance1 = 0;
	/// <summary>
	/// timeN counts ticks and rolls over at 10 into timeS, which rolls over at 60 into timeM.
	/// </summary>
	public static int timeN = 0;
	public static int timeS = 0;
	public static int timeM = 0;
	public static int timeCheck = 0;
	public static int timeCheckG = 10;
	public static int timeCheckF = 0;
	/// <summary>
	/// Gates the countdown, the sprint drain coroutines, the distance timer and whether the digit
	/// counters show numbers or blanks.
	/// </summary>
	public static bool activ = false;
	public static bool AnimAActive = true;
	public static bool activ1 = false;
	public static Vector3 nevControllerUp;
	public static Vector3 nevController;
	public bool IsTimeTicking = true;
	public bool ShiftReady = true;
	/// <summary>
	/// Ranges 0..170: it drains 5 per 0.05 s while sprinting (100 per second) and refills 1 per 0.1
	/// s (10 per second). Divided by 16 it picks the bar frame GUIinf[0..10]; for example, 100
	/// gives frame 6.
	/// </summary>
	public static int SprintStamina = 0;
	public bool IsSprinting = false;
	public int SprintStateCode = 0;
	public int BonusTimeStateCode = 0;
	public int SpeedStateCode = 0;
	public int StateLevelCode = 0;
	public bool IsCrouched = false;
		 
	//GUI 
	public GUIStyle style1;
	public GUIStyle style2;
	public GUIStyle style3;
	public GUIStyle style4;
	
	public GUIStyle styleA;
	public GUIStyle styleB;
	public GUIStyle styleC;
	public GUIStyle styleD;
	
	public GUIStyle GUIbox;
	public Texture2D GUIinf000;
	public Texture2D GUIinf001;
	public Texture2D GUIinf002;
	public Texture2D GUIinf003;
	public Texture2D GUIinf004;
	public Texture2D GUIinf005;
	public Texture2D GUIinf006;
	public Texture2D GUIinf007;
	public Texture2D GUIinf008;
	public Texture2D GUIinf009;
	public Texture2D GUIinf010;
	public Texture2D GUIinf011;
	public Texture2D GUIinf012;
	public Texture2D GUIinf013;
	public Texture2D GUIinf014;
	public Texture2D GUIinf015;
	public Texture2D GUIinf016;
	public Texture2D GUIinf017;
	public Texture2D GUIinf018;
	public Texture2D GUIinf019;
	public Texture2D GUIinf020;
	public Texture2D GUIinf021;
	public Texture2D GUIinf022;
	public Texture2D GUIinf023;
	public Texture2D GUIinf024;
	public Texture2D GUIinf025;
	public Texture2D GUIinf026;
	public Texture2D GUIinf027;
	public Texture2D GUIinf028;
	public Texture2D GUIinf029;
	public Texture2D GUIinf030;
	/// <summary>
	/// Filled by Main; OnGUI picks textures by computed index: stamina / 16, speedGUI + 20,
	/// bonusTime / 19, state / 10 + 20 and bonusImg.
	/// </summary>
	public UnityScript.Lang.Array GUIinf = new UnityScript.Lang.Array ();
	public static int GUIinfC = 3;
	public int GUIinfA = 0;
	public int GUIinfB = 0;
	public bool GUIinfF = true;
	
	public static int povorot = 4;
	public static int povorot1 = -15;
	public static int povorot1a = 0;	
		
	//info
	public static string infoText = "";
	public static int infoTime = 0;
	public static int infoStyle = 0;

	//Bonus
	public static int bonusTime = 0;
	public static int bonusN = 0;
	public static int bonusN1 = 0;
	public static bool bonusActiv = false;
	public static bool bonusActiv1 = true;
	public static bool bonusActivSpeed = false;
	public static bool bonusActivA = false;
	public int bonusImg = 300;
	public int bonusTimeInfoInt = 0;
	public bool bonusTimeInfoBoolean = true;
	public static int bonusIntSpawn;

	/// <summary>
	/// Multiplier on the countdown tick wait: 1 normally, 0.6 under bonus 6 (ticks every 0.06 s)
	/// and 1.7 under bonus 7 (every 0.17 s).
	/// </summary>
	public static float bonusBonusTime = 1;
	
	//State
	public static float state = 0;
	public static bool stateBoolean = true;
	public static bool stateActiv = false;
		
	//Speed
	public static bool speedBBoolean = true;
	/// <summary>
	/// A and B come from speed in SpeedFunction and C and D from state in State; XYGUI averages A
	/// with C and B with D to jitter the HUD.
	/// </summary>
	public static float ShakeOffsetA;
	public static float ShakeOffsetB;
	public static float ShakeOffsetC;
	public static float ShakeOffsetD;
	public bool keyWASD = false;
	
	public CharacterController controller;
	/// <summary>
	/// Holds the standing height boxed as an object; crouch release unboxes it back to float.
	/// </summary>
	public System.Object oldHeight;
	public float newHeight;
	public System.Object newPos;
	
	//GUI
	public static int PointsDigit1 = 0;
	public static int PointsDigit2 = 0;
	public static int PointsDigit3 = 0;
	public static int PointsDigit4 = 0;
	public static int PointsDigit5 = 0;
	public static int DistanceMeters = 0;
	public static int DistanceDigit1 = 0;
	public static int DistanceDigit2 = 0;
	public static int DistanceDigit3 = 0;
	public static int DistanceDigit4 = 0;
	public static int TimeDigit1 = 0;
	public static int TimeDigit2 = 0;
	public static int TimeDigit3 = 0;
	public Texture2D nambernull;
	public Texture2D namber0;
	public Texture2D namber1;
	public Texture2D namber2;
	public Texture2D namber3;
	public Texture2D namber4;
	public Texture2D namber5;
	public Texture2D namber6;
	public Texture2D namber7;
	public Texture2D namber8;
	public Texture2D namber9;
	public Texture2D namber10;
	public Texture2D namber11;
	public Texture2D namber12;
	public Texture2D namber13;
	public Texture2D namber14;
	public Texture2D namber15;
	public Texture2D namber16;
	public Texture2D namber17;
	public Texture2D namber18;
	public Texture2D namber19;
	public Texture2D namber20;
	public Texture2D namber21;
	public Texture2D namber22;
	public Texture2D namber23;
	public Texture2D namber24;
	public Texture2D namber25;
	public Texture2D namber26;
	public Texture2D namber27;
	public Texture2D namber28;
	public Texture2D namber29;
	/// <summary>
	/// Digit lookup: 1000..1009 hold the score digits and 1220..1229 the time digits; each block
	/// also repeats its zero texture one below and ten above.
	/// </summary>
	public UnityScript.Lang.Array namber = new UnityScript.Lang.Array ();
	public float speed = 0;
	public float speed1 = 0;
	public float speed2 = 0;
	public float speed3 = 0;
	public float speed4 = 0;
	public float speed5 = 0;
	public float speed6 = 0;
	public float speed7 = 0;
		
	public Vector3 position1;
	public Vector3 position2;
	public Vector3 positionA = new Vector3 (0, 0, 0);
	public Vector3 position = new Vector3 (0, 0, 0);
	public int speed0 = 100;
	public float speedA = 0f;
	public float speedB = 0f;
	public bool speedC = true;
	public bool speedD = true;
	public bool speedE = true;
	
	public float speedY = 0;
	public float speedY1 = 0;
	
	public float rotate;
	public float rotate1;
	public float rotate2;
	public float rotate3;
	
	/// <summary>
	/// Pixel offset added to most HUD rectangles; XYGUI clamps it to plus or minus Screen.height /
	/// 6 and eases it back toward zero.
	/// </summary>
	public float OffsetX = 0;
	public float OffsetY = 0;
	
	public static int VideoFrame = 0;
	
	public static bool bonusTrop = false;
	
	public bool timerBoolaen = true;
	public bool timerBoolaenA = true;
	public static int timerInt = 0;
	public static int numberInt = 0;
	public bool IsOffsetUpdating = true;

	/// <summary>
	/// Next score milestone; Start sets it to 250 and GUIinfAnim doubles it each time points pass
	/// it.
	/// </summary>
	public static int pointsInfo;
	public GUIStyle pomehiStyle;
	public Texture2D image2;
	
	public static Vector3 vectorA;
	public static Vector3 vectorB;
	public static Vector3 vectorC;
	public static bool vectorBoolean;
	
	/// <summary>
	/// Respawn point, copied from the transform every OnGUI while positionRespBoolaen is set;
	/// TimeEnd also measures falls from it.
	/// </summary>
	public static Vector3 positionResp;
	public static Quaternion rotationResp;
	public static bool positionRespBoolaen = false;
	public static bool resp = false;
	
	public Texture2D loadingImage;
	/// <summary>
	/// Once set, every OnGUI draws the loading image, writes the save and reloads level 1.
	/// </summary>
	public static bool loading = false;
	
	public static RaycastHit hit;
	public RaycastHit hitUp;
	public RaycastHit hitDown;
	public RaycastHit hitLeft;
	public RaycastHit hitRight;
	public float bottomUp;
	public float bottomDown;
	public float bottomLeft;
	public float bottomRight;
	
	public RaycastHit hitTopUp;
	public RaycastHit hitTopDown;
	public RaycastHit hitTopLeft;
	public RaycastHit hitTopRight;
	public float topUp;
	public float topDown;
	public float topLeft;
	public float topRight;	
	
	public bool jampBoolean;
	public static bool drop;
	public bool dropBoolean = true;
	public int dropInt = 0;

	public Transform transformNew1;
	public Transform transformNew2;
	
	public float positionX;
	public float positionX1;
	public float positionX2;
	public float positionY;
	public float positionZ;
	
	public static Vector3 personazh;
	
	public float shift = 1;
		
	public static Vector3 ventilyatorPosition;
	public static Vector3 ventilyatorPosition1;
	public static int ventilyator = 0;
	public static float ventilyator1;
	public static float ventilyator2;
	
	public static Vector3 bluePosition;
	public static Vector3 bluePosition1;
	public static bool blue;
	public static bool blue1 = true;
	public static bool blueG;
	public bool blueG1;
	public bool blueGBoolean = false;
	public int blueGInt = 0;
	
	public static Vector3 platformTurboPosition;
	public static Vector3 platformTurboPosition1;
	public static bool platformTurbo = false;
	
	public static Vector3 platformBluePosition;
	public static Vector3 platformBluePosition1;
	public static bool platformBlue = false;
	
	public static int platformAnimation = 0;
	public static bool platformAnimationBoolean = true;
	public Vector3 platformTurboCharacterMotor;
	public Vector3 platformBlueCharacterMotor;
	public int platformTurboInt = 0;
	public static float platformBlueInt = 0;
	
	public int ventilyatorInt = 0;
	public int ventilyatorBoolean;
	
	public Vector3 padenie;
			
	public Texture stateTexture;
	public float stateTextureFloat = 0;
	
	public Texture rgTexture;
	public static float rgTextureFloat;
	public static Color rgTextureColor;
	
				
	public Texture2D cursor;
	
	public GUIStyle style;
	public GUIStyle boxStyle;
	public GUIStyle buttonStyle;
	public GUIStyle toggleStyle;
	public GUIStyle sliderStyle;
	
	public AudioClip sound1;
	
	public static bool bonusBox = false;
	public static bool pause = false;
	
	/// <summary>
	/// Value from 1 to 4 chosen from namberSegment and the option in SaveData.optionsInt[1].
	/// </summary>
	public static int segmentsMode = 4;
	
	public static int namberSegment = 0;
	public static int namberSegmentPlayer = 0;
	
	public static Vector3 transformPosition;	
	
	public GUIStyle guiTextTimeStyle;
	public static int guiTextTimeInt = 0;
	public static float guiTextTimeA = 0;
	/// <summary>
	/// Vertical drift of the "+N" text; set to 0 when a message is shown and grown while it fades.
	/// </summary>
	public static float guiTextTimePosition = 1000;
	
	public GUIStyle guiTextInfStyle;
	public static string guiTextInfText = "";
	public static float guiTextInfA = 0;
	public static float guiTextInfPosition = 1000;
	public static Color guiTextInfColor;
	
	public static int gameMode;
	
	public static bool segmentsModeChange = true;
	
	/// <summary>
	/// Reads the save file if present, or creates it, then resets every static run value, since
	/// statics keep their values across Application.LoadLevel. After a 0.1 s wait, by which time
	/// Update and OnGUI have already run, it restarts platform animation and zeroes state, HUD
	/// offsets, shakes and mouse rotation a second time.
	/// </summary>
	public IEnumerator Start ()
	{
		// The relative path resolves against the process working directory.
		if (System.IO.File.Exists("save.dob"))
				SaveData.ReadSave();
		else
				SaveData.CreateSave();

		segmentsMode = 4;
		
		pause = false;
		
		time = 0;
		points = 0;
		pointsInfo = 250;
		distance = 0;
		distance1 = 0;

		Screen.showCursor = false;
		
		timeCheck = 0;
		timeCheckG = 10;
		timeN = 0;
		timeS = 0;
		timeM = 0;
		
		SprintStamina = 0;
		
		GUIinfC = 3;
		
		povorot = 4;
		povorot1 = -15;
		povorot1a = 0;

		// am is 2 standing and 1 crouched, an is 1.5 while sprinting, ao is changed by speed
		// bonuses; all start from these values.
		CharacterMotor.am = 2;
		CharacterMotor.an = 1;
		CharacterMotor.ao = 1;
		
		bonusTime = 0;
		bonusN = 0;
		bonusN1 = 0;
		bonusActiv = false;
		bonusActiv1 = true;
		
		VideoFrame = 0;
		
		controller = (CharacterController)GetComponent(typeof(CharacterController));
		// Cached so a crouch can be undone by restoring this height.
		oldHeight = controller.height;
		
		timerInt = 0;
		numberInt = 0;
		
		vectorBoolean = false;
		positionResp = new Vector3 (0, 0, 0);
		
		CharacterMotor.ag = 1;
		
		MainMenu.pointsB1 = 0;
		MainMenu.pointsB2 = 0;
		bonusIntSpawn = 0;
		loading = false;
		platformAnimationBoolean = false;
		shift = 1;
		
		ventilyator = 0;
		
		namberSegment = 0;
		namberSegmentPlayer = 0;

		// Everything below runs after scaled time has passed 0.1 s, so the pause menu would delay
		// it.
		yield return new WaitForSeconds (0.1f);
		
		platformAnimation = 0;
		platformAnimationBoolean = true;
		
		state = 0;
		stateBoolean = true;
		stateActiv = false;
		
		OffsetX = 0;
		OffsetY = 0;
				
		ShakeOffsetA = 0;
		ShakeOffsetB = 0;
		ShakeOffsetC = 0;
		ShakeOffsetD = 0;
		
		rotate = 0;
		rotate1 = 0;
		speedY1 = 0;
	}

	
	/// <summary>
	/// Unity calls this for each GUI event, often several times a frame, so everything here,
	/// including the game logic in State, Bonus and TimeEnd's triggers, runs at that rate. The
	/// order matters: speed values are computed before the digits and bars that use them, and State
	/// and Bonus run before the pause block, whose timeScale setting wins.
	/// </summary>
	public virtual void OnGUI ()
	{
		SpeedFunction ();
		if (IsOffsetUpdating) {
			StartCoroutine (XYGUI ());
		}
		
		// Mouse deltas, tripled; XYGUI reads them to sway the HUD.
		rotate = 3 * Input.GetAxis ("Mouse X");
		rotate1 = 3 * Input.GetAxis ("Mouse Y");
		
		// Repeated % 10 leaves the last digit; for points 12345 this gives digits 5, 4, 3, 2, 1.
		// From 100000 up, PointsDigit5 exceeds 9 and its cell shows blank.
		PointsDigit1 = points % 10 % 10 % 10 % 10;
		PointsDigit2 = points / 10 % 10 % 10 % 10;
		PointsDigit3 = points / 100 % 10 % 10;
		PointsDigit4 = points / 1000 % 10;
		PointsDigit5 = points / 10000;
		
		DistanceDigit1 = distance % 10 % 10 % 10;
		DistanceDigit2 = distance / 10 % 10 % 10;
		DistanceDigit3 = distance / 100 % 10;
		DistanceDigit4 = distance / 1000;
		
		// For time 125 this gives 5, 2, 1; a negative time gives negative digits, which draw
		// blanks.
		TimeDigit1 = time % 10 % 10;
		TimeDigit2 = time / 10 % 10;
		TimeDigit3 = time / 100;
		
		// Maps speed onto 11 bands: below 1 is 0, then 1, 2, 3.5, 5.5, 8, 11, 15, 20, 28 and 42
		// start bands 1 to 10. For example, speed 9.3 falls in [8, 11), so speedGUI is 5 and the
		// bar draws GUIinf[25].
		if (!(speed >= 1)) {
			speedGUI = 0;
		}
		if (!(speed < 1) && !(speed >= 2)) {
			speedGUI = 1;
		}
		if (!(speed < 2) && !(speed >= 3.5)) {
			speedGUI = 2;
		}
		if (!(speed < 3.5f) && !(speed >= 5.5)) {
			speedGUI = 3;
		}
		if (!(speed < 5.5f) && !(speed >= 8)) {
			speedGUI = 4;
		}
		if (!(speed < 8) && !(speed >= 11)) {
			speedGUI = 5;
		}
		if (!(speed < 11) && !(speed >= 15)) {
			speedGUI = 6;
		}
		if (!(speed < 15) && !(speed >= 20)) {
			speedGUI = 7;
		}
		if (!(speed < 20) && !(speed >= 28)) {
			speedGUI = 8;
		}
		if (!(speed < 28) && !(speed >= 42)) {
			speedGUI = 9;
		}
		if (!(speed < 42)) {
			speedGUI = 10;
		}
		
		// Debug readouts of internal values at the left edge.
		GUI.Label (new Rect (5, Screen.height / 2 + -20, 400, 100), "" + fps + " " + povorot); 
		GUI.Label (new Rect (5, Screen.height / 2 + 0, 400, 100), "" + segmentsMode + " " + namberSegment + " " + namberSegmentPlayer); 
		GUI.Label (new Rect (5, Screen.height / 2 + 20, 400, 100), "" + " " + OffsetY + " " + ShakeOffsetB + " " + ShakeOffsetD + " " + platformBlueInt + "_" + Time.deltaTime); 
		GUI.Label (new Rect (5, Screen.height / 2 + 40, 400, 100), "" + " " + speed + " " + state + " " + ventilyatorInt + " " + SaveData.optionsInt [1]); 
		GUI.Label (new Rect (5, Screen.height / 2 + 60, 400, 100), "" + " " + speed + " " + speed1); 

		GUIinfAnim ();
		
		// The "+N" and message labels draw only while their fade alpha is above 0.
		if (guiTextTimeA > 0) GUI.Label(new Rect(Screen.width / 2 - 100 + OffsetX, Screen.height / 9 + guiTextTimePosition + OffsetY, 200, 100), "+" + guiTextTimeInt, guiTextTimeStyle);
		if (guiTextInfA > 0) GUI.Label(new Rect(Screen.width / 2 - 100 + OffsetX, Screen.height / 2 + 10 + guiTextInfPosition + OffsetY, 200, 100), "" + guiTextInfText, guiTextInfStyle);

					 
		// The crosshair moves half as far as the rest of the HUD.
		GUI.DrawTexture (new Rect (Screen.width / 2 - 16 + OffsetX / 2, Screen.height / 2 - 16 + OffsetY / 2, 32, 32), image2);

		// Full-screen tints: stateTexture darkens with stress and rgTexture flashes on bonuses.
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), stateTexture);
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), rgTexture);
		
		if (blueG) GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), GUIinf013);
		// bonusImg is one of 17, 18 or 19 while a timed bonus is active.
		if (bonusActiv) GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), (Texture)GUIinf [bonusImg]);
		if (bonusBox) GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), GUIinf015);
		 
		// Right-hand copies start at Screen.width with a negative width and the top copies use a
		// negative height, so one texture fills all four corners mirrored. Each panel is
		// Screen.height / 5 * 3 wide and Screen.height / 5 tall, using integer division.
		GUI.DrawTexture (new Rect (0 + OffsetX, Screen.height / 5 + OffsetY, Screen.height / 5 * 3, -Screen.height / 5), GUIinf011);
		GUI.DrawTexture (new Rect (Screen.width + OffsetX, Screen.height / 5 + OffsetY, -Screen.height / 5 * 3, -Screen.height / 5), GUIinf011);
		GUI.DrawTexture (new Rect (0 + OffsetX, Screen.height - Screen.height / 5 + OffsetY, Screen.height / 5 * 3, Screen.height / 5), GUIinf011);
		GUI.DrawTexture (new Rect (Screen.width + OffsetX, Screen.height - Screen.height / 5 + OffsetY, -Screen.height / 5 * 3, Screen.height / 5), GUIinf011);
		
		GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.height / 5 * 3 / 2 + OffsetX, Screen.height / 5 + OffsetY, Screen.height / 5 * 3, -Screen.height / 5), GUIinf012);
		GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.height / 5 * 3 / 2 + OffsetX, Screen.height - Screen.height / 5 + OffsetY, Screen.height / 5 * 3, Screen.height / 5), GUIinf012);
		 
		// Bars stack on the corner panels: stamina and speed bottom left; bonus time and state
		// bottom right. bonusTime 200 gives frame 10 and state 100 gives GUIinf[30].
		GUI.DrawTexture (new Rect (0 + OffsetX, Screen.height - Screen.height / 5 + OffsetY, Screen.height / 5 * 3, Screen.height / 5), (Texture)GUIinf [SprintStamina / 16]);
		 
		GUI.DrawTexture (new Rect (0 + OffsetX, Screen.height - Screen.height / 5 + OffsetY, Screen.height / 5 * 3, Screen.height / 5), (Texture)GUIinf [speedGUI + 20]);
		GUI.DrawTexture (new Rect (Screen.width + OffsetX, Screen.height - Screen.height / 5 + OffsetY, -Screen.height / 5 * 3, Screen.height / 5), (Texture)GUIinf [bonusTime / 19]);
		GUI.DrawTexture (new Rect (Screen.width + OffsetX, Screen.height - Screen.height / 5 + OffsetY, -Screen.height / 5 * 3, Screen.height / 5), (Texture)GUIinf [(int)(state / 10 + 20)]);

		// Three cells of width Screen.height / 18 centered on the screen; a digit out of 0..9, an
		// inactive run or training mode draws the blank texture.
		if (TimeDigit3 < 10 && TimeDigit3 > -1 && activ && !MainMenu.tren) {
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.height / 18 / 2 * 3 + OffsetX, Screen.height / 100 + OffsetY, Screen.height / 18, Screen.height / 10), (Texture)namber [TimeDigit3 + 1220]);
		} else {
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.height / 18 / 2 * 3 + OffsetX, Screen.height / 100 + OffsetY, Screen.height / 18, Screen.height / 10), nambernull);
		}

		if (TimeDigit2 < 10 && TimeDigit2 > -1 && activ && !MainMenu.tren) {
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.height / 18 / 2 + OffsetX, Screen.height / 100 + OffsetY, Screen.height / 18, Screen.height / 10), (Texture)namber [TimeDigit2 + 1220]);
		} else {
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.height / 18 / 2 + OffsetX, Screen.height / 100 + OffsetY, Screen.height / 18, Screen.height / 10), nambernull);
		}

		if (TimeDigit1 < 10 && TimeDigit1 > -1 && activ && !MainMenu.tren) {
				GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.height / 18 / 2 + OffsetX, Screen.height / 100 + OffsetY, Screen.height / 18, Screen.height / 10), (Texture)namber [TimeDigit1 + 1220]);
		} else {
				GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.height / 18 / 2 + OffsetX, Screen.height / 100 + OffsetY, Screen.height / 18, Screen.height / 10), nambernull);
		}

		// Five score cells of width Screen.height / 27 centered near the bottom, under the same
		// blank rule.
		if (PointsDigit5 < 10 && PointsDigit5 > -1 && activ && !MainMenu.tren) {
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.height / 27 / 2 * 5 + OffsetX, Screen.height - Screen.height / 19 * 2 + OffsetY, Screen.height / 27, Screen.height / 15), (Texture)namber [PointsDigit5 + 1000]);
		} else {
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.height / 27 / 2 * 5 + OffsetX, Screen.height - Screen.height / 19 * 2 + OffsetY, Screen.height / 27, Screen.height / 15), nambernull);
		}

		if (PointsDigit4 < 10 && PointsDigit4 > -1 && activ && !MainMenu.tren) {
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.height / 27 / 2 * 3 + OffsetX, Screen.height - Screen.height / 19 * 2 + OffsetY, Screen.height / 27, Screen.height / 15), (Texture)namber [PointsDigit4 + 1000]);
		} else {
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.height / 27 / 2 * 3 + OffsetX, Screen.height - Screen.height / 19 * 2 + OffsetY, Screen.height / 27, Screen.height / 15), nambernull);
		}

		if (PointsDigit3 < 10 && PointsDigit3 > -1 && activ && !MainMenu.tren) {
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.height / 27 / 2 + OffsetX, Screen.height - Screen.height / 19 * 2 + OffsetY, Screen.height / 27, Screen.height / 15), (Texture)namber [PointsDigit3 + 1000]);
		} else {
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.height / 27 / 2 + OffsetX, Screen.height - Screen.height / 19 * 2 + OffsetY, Screen.height / 27, Screen.height / 15), nambernull);
		}

		if (PointsDigit2 < 10 && PointsDigit2 > -1 && activ && !MainMenu.tren) {
				GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.height / 27 / 2 + OffsetX, Screen.height - Screen.height / 19 * 2 + OffsetY, Screen.height / 27, Screen.height / 15), (Texture)namber [PointsDigit2 + 1000]);
		} else {
				GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.height / 27 / 2 + OffsetX, Screen.height - Screen.height / 19 * 2 + OffsetY, Screen.height / 27, Screen.height / 15), nambernull);
		}

		if (PointsDigit1 < 10 && PointsDigit1 > -1 && activ && !MainMenu.tren) {
				GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.height / 27 / 2 * 3 + OffsetX, Screen.height - Screen.height / 19 * 2 + OffsetY, Screen.height / 27, Screen.height / 15), (Texture)namber [PointsDigit1 + 1000]);
		} else {
				GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.height / 27 / 2 * 3 + OffsetX, Screen.height - Screen.height / 19 * 2 + OffsetY, Screen.height / 27, Screen.height / 15), nambernull);
		}
		
		
		
		State ();
		Bonus ();
		
		// Wraps the counter back to 0 once it passes 11.
		if (timeCheckF > 11) {
			timeCheckF = 0;
		}

		Info ();

		if (timerBoolaen) {
				StartCoroutine (Timer ());
		}
		
		if (timerBoolaenA) {
				StartCoroutine (TimerA ());
		}
		
		// Keeps the respawn point following the player while this flag is set.
		if (positionRespBoolaen) {
			positionResp = transform.position;
			rotationResp = transform.rotation;
		}
		
		// Respawns 3 units above the stored point with the stored rotation and sets stress to 20;
		// the flag is cleared so it happens once.
		if (resp) {
				transform.rotation = rotationResp;
				transform.position = positionResp + new Vector3(0, 3, 0);
				state = 20;
				resp = false;
				
			}
		
		// Escape only opens the menu; the Continue button closes it.
		if (Input.GetKey (KeyCode.Escape) && pause == false) {
				audio.PlayOneShot (sound1, System.Convert.ToSingle (SaveData.options [2]));
				pause = true;
		}
		
		// Redrawn every GUI event while paused; timeScale 0 stops movement and every
		// WaitForSeconds-gated coroutine.
		if (pause == true) {
				Time.timeScale = 0;
				GUI.Box (new Rect (Screen.width / 2 - 100, Screen.height / 2 - 120, 200, 200), "Пауза", boxStyle);
				GUI.Label (new Rect (Screen.width / 2 - 90, Screen.height / 2 - 95, 180, 30), "музыка", style);
				// The sliders write straight into SaveData.options; index 2 is also the
				// PlayOneShot volume for the menu click.
				SaveData.options [1] = GUI.HorizontalSlider (new Rect (Screen.width / 2 - 90, Screen.height / 2 - 75, 180, 30), System.Convert.ToSingle (SaveData.options [1]), 0f, 0.1f, sliderStyle, toggleStyle);
				GUI.Label (new Rect (Screen.width / 2 - 90, Screen.height / 2 - 50, 180, 30), "звуки", style);
				SaveData.options [2] = GUI.HorizontalSlider (new Rect (Screen.width / 2 - 90, Screen.height / 2 - 30, 180, 30), System.Convert.ToSingle (SaveData.options [2]), 0f, 0.3f, sliderStyle, toggleStyle);
				if (GUI.Button (new Rect (Screen.width / 2 - 90, Screen.height / 2 + 0, 180, 30), "Продолжить", buttonStyle)) {
						audio.PlayOneShot (sound1, System.Convert.ToSingle (SaveData.options [2]));
						pause = false;
				}
				// Ends the run the same way TimeEnd does, with FailReason 4.
				if (GUI.Button (new Rect (Screen.width / 2 - 90, Screen.height / 2 + 40, 180, 30), "Закончить", buttonStyle)) {
						MainMenu.widows = 4;
						MainMenu.MainWindowTarget = 75;
						MainMenu.BoxTitle = "Итоги";
						pause = false;
						
						loading = true;
						MainMenu.SaveRequested = true;
						MainMenu.FailReason = 4;
						// Time runs again in the menu that this loads.
						Time.timeScale = 1;
				}
				GUI.DrawTexture (new Rect (Input.mousePosition.x, Screen.height - Input.mousePosition.y, 20, 30), cursor);
				
				// A fixed 0.15 dim while paused, through the one-call delay that State's own
				// comment describes.
				stateTextureFloat = 0.15f;
				
		} else {
				Time.timeScale = 1;
		}
		
		// While loading is set, every OnGUI call draws the loading image, writes what the run
		// counted (the menu rereads the save) and requests level 1 again.
		if (loading) {
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.height, 0, Screen.height * 2, Screen.height), loadingImage);
				SaveData.WriteSave ();
				Application.LoadLevel (1);
		}
		
		// The thresholds shrink as the option value rises; with option 2 and namberSegment 40, the
		// mode becomes 2. A value exactly on a boundary, such as 16, matches no test and keeps the
		// previous mode.
		if (segmentsModeChange) {
			if (System.Convert.ToInt32 (SaveData.optionsInt [1]) == 3) {
				if (namberSegment < 8) segmentsMode = 4;
				if (namberSegment > 8 && namberSegment < 16) segmentsMode = 3;
				if (namberSegment > 16 && namberSegment < 32) segmentsMode = 2;
				if (namberSegment > 32) segmentsMode = 1;
			}
			if (System.Convert.ToInt32 (SaveData.optionsInt [1]) == 2) {
				if (namberSegment < 16) segmentsMode = 4;
				if (namberSegment > 16 && namberSegment < 32) segmentsMode = 3;
				if (namberSegment > 32 && namberSegment < 64) segmentsMode = 2;
				if (namberSegment > 64) segmentsMode = 1;
			}
			if (System.Convert.ToInt32 (SaveData.optionsInt [1]) == 1) {
				if (namberSegment < 32) segmentsMode = 4;
				if (namberSegment > 32 && namberSegment < 64) segmentsMode = 3;
				if (namberSegment > 64 && namberSegment < 128) segmentsMode = 2;
				if (namberSegment > 128) segmentsMode = 1;
			}
		}
		
	}
	
	/// <summary>
	/// Rebuilds both text styles' colors and sizes each call and checks the score milestone; the
	/// fading itself is done by GUIinfAnimA.
	/// </summary>
	public virtual void GUIinfAnim ()
	{
		if (GUIinfF) {
			StartCoroutine (GUIinfAnimA ());}
		
		// The flash texture is a single pixel stretched over the screen; its color is written
		// before its alpha is updated, so an alpha change shows on the next call.
		if (rgTexture == null) rgTexture = new Texture2D (1, 1);
		((Texture2D)rgTexture).SetPixel (0, 0, rgTextureColor);
		rgTextureColor.a = rgTextureFloat;
		((Texture2D)rgTexture).Apply ();
		
		// Font size follows screen height, for example 54 px at 1080.
		Color timeColor = guiTextTimeStyle.normal.textColor;
		timeColor.a = guiTextTimeA;
		guiTextTimeStyle.normal.textColor = timeColor;
		guiTextTimeStyle.fontSize = Screen.height / 20;
		
		guiTextInfStyle.normal.textColor = guiTextInfColor;
		Color infColor = guiTextInfStyle.normal.textColor;
		infColor.a = guiTextInfA;
		guiTextInfStyle.normal.textColor = infColor;
		guiTextInfStyle.fontSize = Screen.height / 20;
		
		// With pointsInfo 250, a score of 251 shows "250" and moves the next milestone to 500.
		if (points > pointsInfo) {
				guiTextInfText = "" + pointsInfo;
				guiTextInfColor = new Color (1, 1, 1, 1);
				guiTextInfA = 1;
				guiTextInfPosition = 0;
				pointsInfo *= 2;
		}
		
	}
	
	/// <summary>
	/// One fade step at most every 0.02 s: flash alpha loses 0.01, and text alpha loses 0.02 while
	/// drifting down by Screen.height / 250 pixels. A message starting at alpha 1 therefore takes
	/// 50 steps, about a second, to vanish.
	/// </summary>
	public IEnumerator GUIinfAnimA ()
	{
		GUIinfF = false;
		if (rgTextureFloat > 0) {
			rgTextureFloat -= 0.01f;
		}
		if (guiTextTimeA > 0) {
			guiTextTimeA -= 0.02f;
			guiTextTimePosition += Screen.height / 250;
		}
		if (guiTextInfA > 0) {
			guiTextInfA -= 0.02f;
			guiTextInfPosition += Screen.height / 250;
		}
		fps = (int)(1 / Time.deltaTime);
		yield return new WaitForSeconds (0.02f);
		GUIinfF = true;
		
	}
	
	/// <summary>
	/// After a 0.01 s wait, adds shake and mouse sway scaled by Screen.height / 150, clamps the
	/// offsets, then removes a seventh. At height 1080 the scale is 7 and the clamp 180; with A =
	/// 4, C = 2 and no mouse motion, OffsetX gains 21, then eases to 18.
	/// </summary>
	public IEnumerator XYGUI ()
	{
		IsOffsetUpdating = false;
		
		yield return new WaitForSeconds (0.01f);
		
		OffsetX += ((ShakeOffsetA + ShakeOffsetC) / 2 - rotate * 3) * (Screen.height / 150);
		if (!(OffsetX <= Screen.height / 6)) {
			OffsetX = Screen.height / 6;
		}
		if (!(OffsetX >= -(Screen.height / 6))) {
			OffsetX = -(Screen.height / 6);
		}
		
		// speedY1, the change in vertical speed, makes landings and jumps bounce the HUD.
		OffsetY += ((ShakeOffsetB + ShakeOffsetD) / 2 + rotate1 * 3 + speedY1 / 2) * (Screen.height / 150);
		
		if (!(OffsetY <= Screen.height / 6)) {
			OffsetY = Screen.height / 6;
		}
		if (!(OffsetY >= -(Screen.height / 6))) {
			OffsetY = -(Screen.height / 6);
		}
		
		if (!(OffsetX <= 0)) {
			OffsetX -= OffsetX / 7;
		}
		if (!(OffsetX >= 0)) {
			OffsetX -= OffsetX / 7;
		}
		if (!(OffsetY <= 0)) {
			OffsetY -= OffsetY / 7;
		}
		if (!(OffsetY >= 0)) {
			OffsetY -= OffsetY / 7;
		}
		
		IsOffsetUpdating = true;
	}
	
	/// <summary>
	/// Clears the info text once infoTime, decremented per countdown tick, reaches exactly 0.
	/// </summary>
	public virtual void Info ()
	{
		if (infoTime == 0) {
			infoText = "";
		}
	}
	
	/// <summary>
	/// Per-frame movement logic. The gravity blocks run in sequence, so within a frame a later
	/// effect's gravityGlobal overrides an earlier one, and the last block restores 1 only when no
	/// effect is active.
	/// </summary>
	public virtual void Update ()
	{
		
		transformPosition = transform.position;
		
		CharacterController characterController = (CharacterController)GetComponent (typeof(CharacterController));
		
		personazh = transform.localEulerAngles;
		
		#region Raycast
		// Vector from the player toward nevControllerUp; it serves as the forward direction for
		// the probes and free-flight input.
		nevController = nevControllerUp - transform.position;
		
		Physics.Raycast (transform.position, -Vector3.up, out hit, 10);
		
		// Four downward rays, each 10 units long, from points 0.45 of that vector ahead, behind,
		// left and right; (-z, 0, x) is the vector turned a quarter turn in the horizontal plane.
		Physics.Raycast (transform.position + nevController * 0.45f, -Vector3.up, out hitUp, 10);
		Physics.Raycast (transform.position - nevController * 0.45f, -Vector3.up, out hitDown, 10);
		Physics.Raycast (transform.position + new Vector3 (-nevController.z, 0, nevController.x) * 0.45f, -Vector3.up, out hitLeft, 10);
		Physics.Raycast (transform.position + new Vector3 (nevController.z, 0, -nevController.x) * 0.45f, -Vector3.up, out hitRight, 10);
		
		
		bottomUp     = Vector3.Distance (transform.position, hitUp.point);
		bottomDown   = Vector3.Distance (transform.position, hitDown.point);
		bottomLeft   = Vector3.Distance (transform.position, hitLeft.point);
		bottomRight  = Vector3.Distance (transform.position, hitRight.point);
		 
		if (platformAnimationBoolean) StartCoroutine (PlatformAnimation ());
		#endregion
		
		#region sled
		
		// Standing-up target 0.7 above the current position, used when the crouch ends.
		newPos = new Vector3 (transform.position.x, transform.position.y + 0.7f, transform.position.z);
		
		// The IsCrouched guard makes the height change and the am change happen once per press.
		if (Input.GetKey (KeyCode.LeftControl)) {
			if (!IsCrouched) {
				controller.height = newHeight;
				CharacterMotor.am = 1;
				IsCrouched = true;
			}
		} else {
			// Vector2.up becomes (0, 1, 0) and the ray has no length limit, so any collider
			// anywhere above keeps the player crouched; the else branch retries each frame until
			// the way is clear.
			if (Input.GetKeyUp (KeyCode.LeftControl) && !Physics.Raycast (transform.position, Vector2.up)) {
				controller.height = (float)oldHeight;
				transform.position = (Vector3)newPos;
				CharacterMotor.am = 2;
				IsCrouched = false;
			} else {
				if (IsCrouched == true && !Physics.Raycast (transform.position, Vector2.up)) {
					controller.height = (float)oldHeight;
					transform.position = (Vector3)newPos;
					CharacterMotor.am = 2;
					IsCrouched = false;
				}
			}
		}
		#endregion
		
		#region platformTurbo
		// Moves by the push computed on the previous frame, then recomputes it from the platform
		// vector times 20 and the 0..10 ramp.
		if (platformTurboInt != 0) characterController.Move (platformTurboCharacterMotor * 0.02f);
			platformTurboCharacterMotor = (platformTurboPosition1 - platformTurboPosition) * 20 * platformTurboInt;
		if (platformTurbo == true) {
			CharacterMotor.gravityGlobal = 1 - 0.975f * (platformTurboInt / 8);
			CharacterMotor.maxFallSpeedGlobal = 0.025f;
		}
		#endregion
		#region platformBlue
		// Pushes from platformBluePosition1 toward platformBluePosition; the strength decays in
		// SpeedFunctionA by 60 * deltaTime per step.
		if (platformBlueInt != 0) characterController.Move((platformBluePosition - platformBluePosition1) * platformBlueInt * 1 * 0.02f); 
		if (platformBlueInt > 0) {
			CharacterMotor.gravityGlobal = 1 - 0.975f * (platformBlueInt / 10);
			CharacterMotor.maxFallSpeedGlobal = 0.025f;
		}
		#endregion
		
		#region ventilyator
		// Horizontal and then full 3D distance from the fan; the push below scales with 16 /
		// distance.
		ventilyator1 = Mathf.Sqrt((transform.position.x - ventilyatorPosition.x) * (transform.position.x - ventilyatorPosition.x) + (transform.position.z - ventilyatorPosition.z) * (transform.position.z - ventilyatorPosition.z));
		ventilyator2 = Mathf.Sqrt (ventilyator1 * ventilyator1 + (transform.position.y - ventilyatorPosition.y) * (transform.position.y - ventilyatorPosition.y));
		

		// Mode 1 pushes away from the fan position toward ventilyatorPosition1 and mode 2 pulls
		// the other way, through the sign in ventilyatorBoolean.
		if (ventilyator == 1) {
			ventilyatorBoolean = 1;
			CharacterMotor.gravityGlobal = 1 - 0.975f * (ventilyatorInt/12);	
			CharacterMotor.maxFallSpeedGlobal = 1 - 0.975f * (ventilyatorInt/12);
		}
		if (ventilyator == 2) {
			ventilyatorBoolean = -1;
			CharacterMotor.gravityGlobal = 1 - 0.975f * (ventilyatorInt/12);	
			CharacterMotor.maxFallSpeedGlobal = 1 - 0.975f * (ventilyatorInt/12);
		}
		// At distance 8 the factor is 2, so the push is twice the fan vector times ventilyatorInt
		// / 12 per 0.02 step.
		if (ventilyatorInt != 0) characterController.Move ((ventilyatorPosition1 - ventilyatorPosition) / (ventilyator2 / 16) * ventilyatorInt / 12 * ventilyatorBoolean * 0.02f);
		#endregion
		
		#region blueG
		// Free-flight mode: fall speed is capped at 0.02, and each held key moves along the probe
		// axes, scaled by the 0..10 ramp in blueGInt and only while horizontal speed is under 5.
		if (blueG == true) {
			CharacterMotor.gravityGlobal = 1;
			CharacterMotor.maxFallSpeedGlobal = 0.02f;
						
			if (Input.GetKey ("w")) {
				blueGBoolean = true;
				if (speed1 < 5) characterController.Move (nevController * 0.01f * blueGInt / 10 * 0.02f);
			}
			if (Input.GetKey ("s")) {
				blueGBoolean = true;
				if (speed1 < 5) characterController.Move (-nevController * 0.01f * blueGInt / 10 * 0.02f);
			}
			if (Input.GetKey ("a")) {
				blueGBoolean = true;
				if (speed1 < 5) characterController.Move (new Vector3 (-nevController.z, 0, nevController.x) * 0.01f * blueGInt / 10 * 0.02f);
			}
			if (Input.GetKey ("d")) {
				blueGBoolean = true;
				if (speed1 < 5) characterController.Move (new Vector3 (nevController.z, 0, -nevController.x) * 0.01f * blueGInt / 10 * 0.02f);
			}
			if (Input.GetKey ("space")) {
				blueGBoolean = true;
				if (speed1 < 5) characterController.Move (new Vector3 (0, 4, 0) * 0.7f * blueGInt / 10 * 0.02f);
			}
			if (Input.GetKey (KeyCode.LeftControl)) {
				blueGBoolean = true;
				if (speed1 < 5) characterController.Move (new Vector3 (0, -4, 0) * 0.5f * blueGInt / 10 * 0.02f);
			}
			// With no key held, the ramp in SpeedFunctionA counts back down.
			if (!Input.GetKey ("w") && !Input.GetKey ("s") && !Input.GetKey ("a") && !Input.GetKey ("d") && !Input.GetKey ("space") && !Input.GetKey (KeyCode.LeftControl)) {
				blueGBoolean = false;
			}
			
			// Cancels 70 % of CharacterMotor's horizontal velocity per frame while flying.
			characterController.Move (new Vector3 (-CharacterMotor.speed.x, 0, -CharacterMotor.speed.z) * 0.7f * 0.02f);
		}
		#endregion
		
		// blueG1 lags blueG by one SpeedFunctionA step, so this lifts the player 0.2 once as
		// flight toggles while space is held.
		if (blueG1 != blueG && Input.GetKey ("space")) transform.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
		
		// Sprinting starts only with stamina left and stops on Shift release or when stamina runs
		// out below.
		if (Input.GetKey (KeyCode.LeftShift) && SprintStamina > 0) IsSprinting = true;
		if (Input.GetKeyUp (KeyCode.LeftShift)) IsSprinting = false;

		if (IsSprinting == true) {
			CharacterMotor.an = 1.5f;
		} else {
			CharacterMotor.an = 1;
		}
		
		 
		// Both coroutines start together; at most one acts, depending on whether the player is
		// sprinting.
		if (ShiftReady && activ) {
			StartCoroutine (Shift1 ());	
			StartCoroutine (Shift2 ());
		}
		
		// Clamps stamina at 0 and, while Shift is held, keeps refreshing the empty-stamina message
		// at full alpha.
		if (SprintStamina < 1) {
			SprintStamina = 0;
			IsSprinting = false;
			CharacterMotor.an = 1;
			if (activ && Input.GetKey (KeyCode.LeftShift)) {
				guiTextInfText = "ускорение иссякло";
				guiTextInfColor = new Color (0.7f, 0.1f, 0.1f, 1);
				guiTextInfA = 1;
				guiTextInfPosition = 0;
			}
			
		}
		
		// Exactly 30 or 70 matches no test, so the previous code stays.
		if (SprintStamina > 70) {
			SprintStateCode = 103;
		}
		if (SprintStamina < 70 && SprintStamina > 30) {
			SprintStateCode = 102;
		}
		if (SprintStamina < 30) {
			SprintStateCode = 101;
		}
		
		if (IsTimeTicking) {
			StartCoroutine (TimeEnd ());
		}
		
		if (speedC) {
			StartCoroutine (SpeedFunctionA ());
		}
		
		if (blue && blue1) {
				StartCoroutine (Blue ());
		}
		
                
        #region ventilyator
        // Only when no gravity effect is active are normal gravity and fall speed restored.
        if (platformTurbo == false && ventilyator == 0 && blueG == false && platformBlueInt == 0 ) {
            CharacterMotor.gravityGlobal = 1;
            CharacterMotor.maxFallSpeedGlobal = 1;
        }
        #endregion
	}
		 
	/// <summary>
	/// One upward Move of 2 units (100 * 0.02) per 0.1 s while blue is set.
	/// </summary>
	public virtual IEnumerator Blue ()
	{
		blue1 = false;
			controller.Move(Vector3.up * 100 * 0.02f);
		yield return new WaitForSeconds (0.1f);
		blue1 = true;
	}
	
	/// <summary>
	/// Steps the frame 1 to 5 and back to 1 every 0.1 s (starting at 0), or holds it at 0 while the
	/// trail-stop bonus is on.
	/// </summary>
	public virtual IEnumerator PlatformAnimation ()
	{
		platformAnimationBoolean = false;
			if (!bonusTrop) {if (platformAnimation < 5) { platformAnimation++; } else { platformAnimation = 1;}} else { platformAnimation = 0;}
		yield return new WaitForSeconds (0.1f);
		platformAnimationBoolean = true;
	}
	
	/// <summary>
	/// Steps every ramp by one (at most every 0.01 s) and samples speeds for the difference values.
	/// </summary>
	public virtual IEnumerator SpeedFunctionA ()
	{
		speedC = false;
		
		if (blueGBoolean && blueGInt < 10) {
			blueGInt++;
		}
		if (blueGBoolean == false && blueGInt > 0) {
			blueGInt--;
		}
		
		if (platformTurbo == true && platformTurboInt < 10) { 
			platformTurboInt++;
		}
		if (platformTurbo == false && platformTurboInt > 0) { 
			platformTurboInt--;
		}
		
		if (ventilyator == 1 || ventilyator == 2) { 
			// The step is 16 / distance, truncated along with the sum: at distance 8 the value
			// grows by 2; beyond 16 the fraction is below 1 and is lost. The check happens before
			// adding, so 14 can become 16.
			if (ventilyatorInt < 15) ventilyatorInt = (int)(ventilyatorInt + 1 / (ventilyator2 / 16));
		} 
		if (ventilyator == 0 && ventilyatorInt > 0) {
			ventilyatorInt--;
		}
		
		if (platformBlueInt > 0) platformBlueInt -= 1 * Time.deltaTime * 60;
		// Clamps the fractional decay at 0.
		if (platformBlueInt < 0) platformBlueInt = 0;
		
		
		// speedY1 and speedB are changes since the previous step; speedB is positive when speed
		// fell, for example 13 for a drop from 25 to 12.
		speedY1 = CharacterMotor.speed.y - speedY;
		speedY = CharacterMotor.speed.y;

		speedB = speedA - speed;
		speedA = speed;
		
		distance1 += speed1;
			
		blueG1 = blueG;		
		
		yield return new WaitForSeconds (0.01f);
		speedC = true;
	}
	
	/// <summary>
	/// Drains 5 stamina after 0.05 s while sprinting outside training; otherwise it does nothing
	/// and leaves ShiftReady alone.
	/// </summary>
	public virtual IEnumerator Shift1 ()
	{
		if (IsSprinting && MainMenu.tren == false) {
			ShiftReady = false;	
			yield return new WaitForSeconds (0.05f);
			SprintStamina -= 5;		
			ShiftReady = true;
		}
	}
	
	/// <summary>
	/// Refills 1 stamina after 0.1 s while not sprinting, up to 170.
	/// </summary>
	public virtual IEnumerator Shift2 ()
	{
		if (SprintStamina < 170 && IsSprinting == false) {
			ShiftReady = false;	
			yield return new WaitForSeconds (0.1f);
			SprintStamina = SprintStamina + 1;
			ShiftReady = true;
		}
	}
	
	/// <summary>
	/// Reads the named component of globalCamera.rotation through the UnityScript runtime's
	/// property lookup and converts it to float.
	/// </summary>
	private static float CameraRotation (string axis)
	{
		return System.Convert.ToSingle (UnityScript.Lang.UnityRuntimeServices.GetProperty (globalCamera.rotation, axis));
	}
	
	/// <summary>
	/// Derives horizontal and total speed from CharacterMotor.speed and then the speed shake, speed
	/// code and distance.
	/// </summary>
	public virtual void SpeedFunction ()
	{
		speed1 = Mathf.Sqrt (CharacterMotor.speed.x * CharacterMotor.speed.x + CharacterMotor.speed.z * CharacterMotor.speed.z);
		speed = Mathf.Sqrt (speed1 * speed1 + CharacterMotor.speed.y * CharacterMotor.speed.y );
		

		// Camera orientation signs decide whether the mouse sway values are negated.
		if (CameraRotation ("x") > 0 && CameraRotation ("z") > 0 || CameraRotation ("x") < 0 && CameraRotation ("z") < 0) {
			rotate1 -= rotate1 * 2;
		}
		if (CameraRotation ("z") < 0) {
			rotate -= rotate * 2;
		}
		
		#region speedPobuhivanie
		// Faster speeds give wider integer shake; Random.Range with ints excludes the max, so (-6,
		// 7) yields -6..6. Below 13 a sharp slowdown shakes instead, and while speedD is false the
		// strongest band, -7..7, always applies.
		if (!(speed <= 45)) {
			ShakeOffsetA = Random.Range (-6, 7);
			ShakeOffsetB = Random.Range (-6, 7);
		} else if (!(speed <= 30)) {
			ShakeOffsetA = Random.Range (-4, 5);
			ShakeOffsetB = Random.Range (-4, 5);
		} else if (!(speed <= 20)) {
			ShakeOffsetA = Random.Range (-2, 3);
			ShakeOffsetB = Random.Range (-2, 3);
		} else if (!(speed <= 13)) {
			ShakeOffsetA = Random.Range (-1, 2);
			ShakeOffsetB = Random.Range (-1, 2);
		} else if (speedB > 15 || speedD == false) {
			ShakeOffsetA = Random.Range (-7, 8);
			ShakeOffsetB = Random.Range (-7, 8);
		} else if (speedB > 9 || speedD == false) {
			ShakeOffsetA = Random.Range (-3, 4);
			ShakeOffsetB = Random.Range (-3, 4);
		} else if (speedB > 7 || speedD == false) {
			ShakeOffsetA = Random.Range (-1, 2);
			ShakeOffsetB = Random.Range (-1, 2);
		} else {
			ShakeOffsetA = 0;
			ShakeOffsetB = 0;
		}
		#endregion
		
		// A drop of more than 7 sets speedD false; SpeedFunctionB sets it true 0.1 s later.
		if (!(speedB <= 7)) {
			speedD = false;
		}
		if (speedD == false) {
			StartCoroutine(SpeedFunctionB ());
		}
		
		// 101 from 43, 102 above 18 and below 43, 103 below 18. Speed 42.5 passes the first test,
		// then the second overwrites it with 102; exactly 18 keeps the old code.
		if (!(speed <= 42)) {
			SpeedStateCode = 101;
		}
		if (!(speed >= 43) && !(speed <= 18)) {
			SpeedStateCode = 102;
		}
		if (!(speed >= 18)) {
			SpeedStateCode = 103;
		}
		
		// For distance1 1520 this gives 20.
		distance = (int)(distance1 / 75);
	}
	public IEnumerator SpeedFunctionB ()
	{
		yield return new WaitForSeconds (0.1f);
		speedD = true;
	}
	
	/// <summary>
	/// Turns the stress value into the dim overlay, raises it on sharp slowdowns, clamps it to
	/// 0..100 and sets the stress shake and level code.
	/// </summary>
	public virtual void State ()
	{
		
		// The pixel is written with the stateTextureFloat from the previous call, and the new
		// value is computed afterwards. The pause menu's 0.15 therefore shows on the next call's
		// overlay. The one overlay texture is reused on every call.
		if (stateTexture == null) stateTexture = new Texture2D (1, 1);
		((Texture2D)stateTexture).SetPixel (0, 0, new Color (0.1f, 0.1f, 0.1f, stateTextureFloat));
		((Texture2D)stateTexture).Apply ();
		// State 40 gives 0 and state 100 gives 0.3; below 40 the value is negative.
		stateTextureFloat = (state - 40) / 200;
		
		// A speed drop of 13 with no fan active adds 8 stress.
		if (!(speedB <= 10) && ventilyator == 0) {
			state = state + speedB - 5;
		}
		
		CharacterMotor.stateCM = state;
	if (stateBoolean) {
			StartCoroutine (StateOn ());
		}
		// Once state lies strictly between 0 and 100, the StateOn decay turns on.
		if (!(state <= 0) && !(state >= 100)) {
			stateActiv = true;
		}
		if (!(state >= 0)) {
			state = 0;
		}
		if (!(state <= 100)) {
			state = 100;
		}
		// Float Random.Range: at state 50 the shake is drawn from -9 to 10.
		if (!(state <= 0)) {
			ShakeOffsetC = Random.Range (0 - state / 5 + 1, state / 5);
			ShakeOffsetD = Random.Range (0 - state / 5 + 1, state / 5);
		}
		// 101 above 66, 102 strictly between 33 and 66, 103 below 33.
		if (!(state <= 66)) {
			StateLevelCode = 101;
		}
		if (!(state >= 66) && !(state <= 33)) {
			StateLevelCode = 102;
		}
		if (!(state >= 33)) {
			StateLevelCode = 103;
		}
	}
	
	/// <summary>
	/// Removes one stress point per 0.01 s step while stateActiv is set.
	/// </summary>
	public virtual IEnumerator StateOn ()
	{
		if (stateActiv) {
			stateBoolean = false;
			yield return new WaitForSeconds (0.01f);
			state -= 1;
			stateBoolean = true;
		}
	}
	
	/// <summary>
	/// Started from Update whenever IsTimeTicking is set. In a running game the tick waits first
	/// and the checks below run once per tick; otherwise they run at once, every frame.
	/// </summary>
	public virtual IEnumerator TimeEnd ()
	{
		if (activ && MainMenu.tren == false) {
			IsTimeTicking = false;
			yield return new WaitForSeconds (0.1f * bonusBonusTime);
			time = time - 1;
			timeN = timeN + 1;
			infoTime = infoTime - 1;
			if (activ1) {
				points = points + 1;
			}
			IsTimeTicking = true;
		}
		
		// Time-out ends the run with FailReason 2 and awards points / 7 (700 gives 100).
		if (time == 0 && activ) {
			MainMenu.widows = 4;
			MainMenu.MainWindowTarget = 75;
			MainMenu.BoxTitle = "Итоги";
			
			loading = true;
			MainMenu.SaveRequested = true;
			MainMenu.FailReason = 2;
			
			MainMenu.pointsB2 = points/7;
		}
		
		if (timeN == 10) {
			timeN = 0;
		   timeS = timeS + 1;
		}
		if (timeS == 60) {
			timeS = 0;
		   timeM = timeM + 1;
		}
		
		// The warnings fire while time sits at 65 or 25, keeping those messages at full alpha for
		// that tick.
		if(time == 65) {
			guiTextInfText = "мало времени";
			guiTextInfColor = new Color (0.7f, 0.5f, 0.1f, 1);
			guiTextInfA = 1;
			guiTextInfPosition = 0;
		}
		if(time == 25) {
			guiTextInfText = "время заканчивается";
			guiTextInfColor = new Color (0.7f, 0.1f, 0.1f, 1);
			guiTextInfA = 1;
			guiTextInfPosition = 0;
		}
		
		// Uses the previous call's offset: more than 50 units below the respawn point respawns in
		// training and otherwise ends the run with FailReason 1.
		if (!(padenie.y >= -50)) {
			
			if(MainMenu.tren){
				resp = true;
				CharacterMotor.padenie = false;
			}else{
				MainMenu.widows = 4;
				MainMenu.MainWindowTarget = 75;
				MainMenu.BoxTitle = "Итоги";

				CharacterMotor.padenie = false;
				
				loading = true;
				MainMenu.SaveRequested = true;
				MainMenu.FailReason = 1;
			}
		}
		
		padenie = transform.position - positionResp;
	}
	
	/// <summary>
	/// Adds one to timerInt per 0.1 s while activ.
	/// </summary>
	public virtual IEnumerator Timer ()
	{
		if (activ) {
			timerBoolaen = false;
			yield return new WaitForSeconds (0.1f);
			timerInt += 1;		
			timerBoolaen = true;
		}
	}
	
	/// <summary>
	/// Once a second, adds four times the horizontal distance moved in that second to
	/// DistanceMeters, truncated.
	/// </summary>
	public virtual IEnumerator TimerA ()
	{
		timerBoolaenA = false;

		position1 = transform.position;
		yield return new WaitForSeconds (1);
		position2 = position1 - transform.position;

		DistanceMeters = (int)(DistanceMeters + Mathf.Sqrt (position2.x * position2.x + position2.z * position2.z) * 4);

		timerBoolaenA = true;
	}
	
	/// <summary>
	/// Applies the active bonus, runs its countdown and undoes all bonus effects once bonusTime
	/// drops below 1.
	/// </summary>
	public virtual void Bonus ()
	{
		BonusAll ();
		if (bonusActiv1) {
			StartCoroutine (BonusTime ());
		}
		
		if (bonusTimeInfoBoolean) {
			StartCoroutine (BonusTimeInfo ());
		}
		// Instant bonuses (1 and 4) leave bonusTime at 0, so the next call clears bonusN here; -1
		// survives so the roll in BonusAll can still happen.
		if (bonusTime < 1 && bonusN != -1) {
			bonusActiv = false;
			bonusN = 0;
			bonusActivA = false;
		}
		
		// Resets every bonus modifier and timeScale for each call while no bonus time is left.
		if (bonusTime < 1) {
			CharacterMotor.ao = 1;
			CharacterMotor.ap = 1;
			bonusBonusTime = 1;
			bonusTrop = false;
			Time.timeScale = 1;
		}
		
		// 103 above 70, 102 strictly between 30 and 70, 101 below 20; values from 20 to 30, or
		// exactly 70, keep the previous code.
		if (bonusTime > 70) {
			BonusTimeStateCode = 103;
		}
		if (bonusTime < 70 && bonusTime > 30) {
			BonusTimeStateCode = 102;
		}
		if (bonusTime < 20) {
			BonusTimeStateCode = 101;
		}
	}
	
	/// <summary>
	/// Removes 2 per 0.05 s while a bonus is active; from 200 this takes 100 steps, about 5 s, and
	/// the bar frame falls from 10 to 0.
	/// </summary>
	public virtual IEnumerator BonusTime ()
	{
		if (bonusActiv) {
			bonusActiv1 = false;
			yield return new WaitForSeconds (0.05f);
			bonusTime = bonusTime-2;
			bonusActiv1 = true;
		}
	}
	
	/// <summary>
	/// Once positive, the counter grows by one per second; BonusAll resets it to 0.
	/// </summary>
	public virtual IEnumerator BonusTimeInfo ()
	{
				if (bonusTimeInfoInt > 0) {
						bonusTimeInfoBoolean = false;
						yield return new WaitForSeconds (1);
						bonusTimeInfoInt = bonusTimeInfoInt + 1;
						bonusTimeInfoBoolean = true;
				}
	}
	
	/// <summary>
	/// bonusN -1 plus bonusActivSpeed rolls an effect from 1 to 8 (the int max is excluded). Each
	/// effect's one-time setup (timer, flash, message) runs while bonusActivSpeed is set and then
	/// clears it, while timed effects reapply their modifier on every call until Bonus resets
	/// bonusN.
	/// </summary>
	public virtual void BonusAll ()
	{
		if (bonusN == 0) {
			bonusImg = 300;
			bonusTimeInfoInt = 0;
		}
		if (bonusN == -1 && bonusActivSpeed) {
			bonusTimeInfoInt = 0;
			bonusActivSpeed = true;
			bonusN = Random.Range (1, 9); 
		}
		// Instant: stamina 169 fills the bar, since 169 / 16 = 10.
		if (bonusN == 1 && bonusActivSpeed) {
			SprintStamina = 169;
			rgTextureColor = new Color (0.1f, 0.7f, 0.1f, 0);
			rgTextureFloat = 0.25f;
			guiTextInfText = "ускорение пополнено";
			guiTextInfColor = new Color (0.1f, 0.7f, 0.1f, 1);
			guiTextInfA = 1;
			guiTextInfPosition = 0;
			bonusActivSpeed = false;
		}
		// Timed effects 2, 3, 5, 6, 7 and 8 each set bonusTime to 200 and pick the icon in
		// bonusImg.
		if (bonusN == 2) {
			bonusImg = 18;
			if (bonusActivSpeed) {
				bonusActivA = true;
				bonusActiv = true;
				bonusTime = 200;
				rgTextureColor = new Color (0.1f, 0.7f, 0.1f, 0);
				rgTextureFloat = 0.25f;
				guiTextInfText = "ускорение";
				guiTextInfColor = new Color (0.1f, 0.7f, 0.1f, 1);
				guiTextInfA = 1;
				guiTextInfPosition = 0;
				bonusActivSpeed = false;
			}
			CharacterMotor.ao = 1.5f;
		}
		if (bonusN == 3) {
			bonusImg = 19;
			if (bonusActivSpeed) {
				bonusActivA = true;
				bonusActiv = true;
				bonusTime = 200;
				rgTextureColor = new Color (0.7f, 0.1f, 0.1f, 0);
				rgTextureFloat = 0.25f;				
				guiTextInfText = "замедление";
				guiTextInfColor = new Color (0.7f, 0.1f, 0.1f, 1);
				guiTextInfA = 1;
				guiTextInfPosition = 0;
				bonusActivSpeed = false;
			}
			CharacterMotor.ao = 0.7f;
		}
		// Instant: adds 25 time and shows "+25".
		if (bonusN == 4 && bonusActivSpeed) {
			time = time + 25;
			rgTextureColor = new Color (0.1f, 0.1f, 0.7f, 0);
			rgTextureFloat = 0.25f;
			guiTextTimeInt = 25;
			guiTextTimeA = 1;
			guiTextTimePosition = 0;
			bonusActivSpeed = false;

		}
		if (bonusN == 5) {
			bonusImg = 18;
			if (bonusActivSpeed) {
				bonusActivA = true;
				bonusActiv = true;
				bonusTime = 200;
				rgTextureColor = new Color (0.1f, 0.7f, 0.1f, 0);
				rgTextureFloat = 0.25f;
				guiTextInfText = "гравитация понижена";
				guiTextInfColor = new Color (0.1f, 0.7f, 0.1f, 1);
				guiTextInfA = 1;
				guiTextInfPosition = 0;
				bonusActivSpeed = false;
			}
			CharacterMotor.ap = 0.5f;
		}
		if (bonusN == 6) {
			bonusImg = 19;
			if (bonusActivSpeed) {
				bonusActivA = true;
				bonusActiv = true;
				bonusTime = 200;
				rgTextureColor = new Color (0.7f, 0.1f, 0.1f, 0);
				rgTextureFloat = 0.25f;
				guiTextInfText = "ускорение таймера";
				guiTextInfColor = new Color (0.7f, 0.1f, 0.1f, 1);
				guiTextInfA = 1;
				guiTextInfPosition = 0;
				bonusActivSpeed = false;
			}
			// Scales the tick wait in TimeEnd.
			bonusBonusTime = 0.6f;
		}
		if (bonusN == 7) {
			bonusImg = 18;
			if (bonusActivSpeed) {
				bonusActivA = true;
				bonusActiv = true;
				bonusTime = 200;
				rgTextureColor = new Color (0.1f, 0.7f, 0.1f, 0);
				rgTextureFloat = 0.25f;
				guiTextInfText = "таймер замедлен";
				guiTextInfColor = new Color (0.1f, 0.7f, 0.1f, 1);
				guiTextInfA = 1;
				guiTextInfPosition = 0;
				bonusActivSpeed = false;
			}
			bonusBonusTime = 1.7f;
		}
		if (bonusN == 8) {
			bonusImg = 17;
			if (bonusActivSpeed) {
				bonusActivA = true;
				bonusActiv = true;
				bonusTime = 200;
				rgTextureColor = new Color (0.7f, 0.4f, 0.1f, 0);
				rgTextureFloat = 0.25f;
				guiTextInfText = "тропа остановлена";
				guiTextInfColor = new Color (0.7f, 0.4f, 0.1f, 1);
				guiTextInfA = 1;
				guiTextInfPosition = 0;
				bonusActivSpeed = false;
			}
			// PlatformAnimation holds frame 0 while this is set.
			bonusTrop = true;
		}
		}
		
	/// <summary>
	/// Fills the two texture lookups by index, so OnGUI can pick a texture with arithmetic; the
	/// slots match the index ranges OnGUI computes.
	/// </summary>
	public void Main ()
	{
		GUIinf [0] = GUIinf000;
		GUIinf [1] = GUIinf001;
		GUIinf [2] = GUIinf002;
		GUIinf [3] = GUIinf003;
		GUIinf [4] = GUIinf004;
		GUIinf [5] = GUIinf005;
		GUIinf [6] = GUIinf006;
		GUIinf [7] = GUIinf007;
		GUIinf [8] = GUIinf008;
		GUIinf [9] = GUIinf009;
		GUIinf [10] = GUIinf010;
		
		GUIinf [17] = GUIinf017;
		GUIinf [18] = GUIinf018;
		GUIinf [19] = GUIinf019;
		GUIinf [20] = GUIinf020;
		GUIinf [21] = GUIinf021;
		GUIinf [22] = GUIinf022;
		GUIinf [23] = GUIinf023;
		GUIinf [24] = GUIinf024;
		GUIinf [25] = GUIinf025;
		GUIinf [26] = GUIinf026;
		GUIinf [27] = GUIinf027;
		GUIinf [28] = GUIinf028;
		GUIinf [29] = GUIinf029;
		GUIinf [30] = GUIinf030;
		
		// Each digit block maps offset d to digit d, so a digit value of 7 with base 1000 reads
		// namber[1007].
		namber [1000] = namber0;
		namber [999] = namber0;
		namber [1001] = namber1;
		namber [1002] = namber2;
		namber [1003] = namber3;
		namber [1004] = namber4;
		namber [1005] = namber5;
		namber [1006] = namber6;
		namber [1007] = namber7;
		namber [1008] = namber8;
		namber [1009] = namber9;
		namber [1010] = namber0;
		
		namber [1110] = namber10;
		namber [1109] = namber10;
		namber [1111] = namber11;
		namber [1112] = namber12;
		namber [1113] = namber13;
		namber [1114] = namber14;
		namber [1115] = namber15;
		namber [1116] = namber16;
		namber [1117] = namber17;
		namber [1118] = namber18;
		namber [1119] = namber19;
		namber [1120] = namber10;
		
		namber [1220] = namber20;
		namber [1219] = namber20;
		namber [1221] = namber21;
		namber [1222] = namber22;
		namber [1223] = namber23;
		namber [1224] = namber24;
		namber [1225] = namber25;
		namber [1226] = namber26;
		namber [1227] = namber27;
		namber [1228] = namber28;
		namber [1229] = namber29;
		namber [1230] = namber20;
	}
}
