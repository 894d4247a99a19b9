/*
 * Plays a timed splash sequence of full-screen images and then loads the MainMenu scene. Update
 * advances a clock and turns on each screen's flag as its time window opens, and the flags stay on
 * once set. OnGUI draws every flagged screen, fading it in over FadeInDelay seconds and then out
 * over FadeOutDelay, and each screen keeps its own countdowns.
 */
using UnityEngine;

public class Splash : MonoBehaviour {
	//assets
	public Texture2D imageOne;
	public Texture2D imageTwo;
	public Texture2D imageThree;
	/// <summary>
	/// Laid out in a 1920x1080 design space; the GUI matrix scales it to the real screen.
	/// </summary>
	private Rect splashImageRect;
	
	//stuff for timing
	public float FadeInDelay =6;
	/// <summary>
	/// Counts down from FadeInDelay; the per-screen copies let screens fade independently.
	/// </summary>
	public float FadeInTimer = 6;
	public float FadeInTimer2 = 6;
	public float FadeInTimer3 = 6;
	public float FadeInTimer4 = 6;
	public float FadeOutDelay = 1;
	public float FadeOutTimer = 1;
	public float FadeOutTimer2 = 1;
	public float FadeOutTimer3 = 1;
	public float FadeOutTimer4 = 1;
	
	public float timeCount;
	public float testLerp;
	public float testLerp2;
	private float screen2lerp1;
	private float screen2lerp2;
	private float screen3lerp1;
	private float screen3lerp2;
	private float screen4lerp1;
	private float screen4lerp2;
	private bool ShowScreenOne;
	private bool ShowScreenTwo;
	private bool ShowScreenThree;
	private bool ShowScreenFour;
	/// <summary>
	/// Accumulated seconds since the splash began; it drives both the screen windows and the scene
	/// change.
	/// </summary>
	public float systemTime;
	
	//We will need these two Vector 3's later
	private Vector3 firstVect3;
	private Vector3 secondVect3;
	
	
	
	
	// Use this for initialization
	void Start () {
		//To create the first Vector3
		firstVect3 = new Vector3 (1, 1, 1);
		//To create the second Vector3
		secondVect3 = new Vector3(Screen.width / 1920f, Screen.height / 1080f, 1);
		splashImageRect = new Rect(-2, -2, 1920, 1080);
	}
	
	// Update is called once per frame
	void Update () {
		// Flags are only ever set, never cleared, so an earlier screen keeps being drawn after its
		// window closes.
		systemTime += Time.deltaTime;
		
		if (systemTime > 0 && systemTime <= 3) {
		ShowScreenOne = true;
		}
		if (systemTime > 3 && systemTime <= 7) {
		ShowScreenTwo = true;
		}
		if (systemTime > 7 && systemTime <= 11) {
		ShowScreenThree = true;
		}
		if (systemTime > 11 && systemTime <= 15) {
		ShowScreenFour = true;
		}
	}
	
	void OnGUI () {
		// OnGUI runs for several events a frame; only the repaint moves the fades on.
		float deltaTime = Event.current.type == EventType.Repaint ? Time.deltaTime : 0;
		
		// Scales 1920x1080 GUI coordinates to the actual screen; on a 1280x720 screen the scale is
		// about 0.667 on both axes.
		GUI.matrix = Matrix4x4.TRS(firstVect3, Quaternion.identity, secondVect3);
//screen one 
		if (ShowScreenOne){
		if (FadeInTimer > 0) {
			FadeInTimer -= deltaTime;
			// Alpha rises from 0 to 1; with FadeInDelay 6 and the timer at 4.5, alpha is 0.25.
			testLerp =1-FadeInTimer/FadeInDelay;
			GUI.color = new Color(1,1,1,testLerp);
			GUI.DrawTexture(splashImageRect, imageOne);
		}
		// Once the countdown passes zero the alpha reaches 1 or more, which starts the fade-out.
		if(testLerp >= 1){
			if(FadeOutTimer > 0) {
				FadeOutTimer -=deltaTime;
				// Alpha falls from 1 toward 0 as the fade-out timer runs down.
				testLerp2 = FadeOutTimer/FadeOutDelay;
				GUI.color = new Color(1,1,1,testLerp2);
				GUI.DrawTexture(splashImageRect, imageOne);
			}
		}
		}
//screen two
		if (ShowScreenTwo){
		if (FadeInTimer2 > 0) {
			FadeInTimer2 -= deltaTime;
			screen2lerp1 =1-FadeInTimer2/FadeInDelay;
			GUI.color = new Color(1,1,1,screen2lerp1);
			GUI.DrawTexture(splashImageRect, imageTwo);
		}
		if(screen2lerp1 >= 1){
				FadeOutTimer2 -=deltaTime;
				GUI.color = new Color(1,1,1,FadeOutTimer2/FadeOutDelay);
				GUI.DrawTexture(splashImageRect, imageTwo);
		}
		}
//screen three
		if (ShowScreenThree ){
		if (FadeInTimer3 > 0) {
			FadeInTimer3 -= deltaTime;
			screen3lerp1 =1-FadeInTimer3/FadeInDelay;
			GUI.color = new Color(1,1,1,screen3lerp1);
			GUI.DrawTexture(splashImageRect, imageThree);
		}
		if(screen3lerp1 >= 1){
				FadeOutTimer3 -=deltaTime;
				GUI.color = new Color(1,1,1,FadeOutTimer3/FadeOutDelay);
				GUI.DrawTexture(splashImageRect, imageThree);
		}
		}
		

		
		// The scene change depends only on the clock, whatever state each fade has reached.
		if (systemTime > 11){
			Application.LoadLevel("MainMenu");
		}
	}	
}
