/*
 * Runs the main menu. It draws the title screen with music, sound-effect, play, help and share
 * buttons, a full-screen help image, and a quit confirmation toggled by Escape (the Android back
 * key). Start picks the screen from the loaded scene index, loads textures from Resources and
 * computes layout; Update flips isQuit; OnGUI draws either the quit popup or whichever screen flag
 * is set. Music and sound settings persist as "True"/"False" strings in PlayerPrefs, read on every
 * GUI pass, and the public static isSoundOff mirrors the sound setting.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MainMenuUI : MonoBehaviour {
/*
     this script pertains to the functioning and display of the Main menu screen.
     */	
	string deviceName;
	/// <summary>
	/// The screen flags are exclusive in practice: the help button switches isMainMenu off and
	/// isMainMenuHelp on, and any key on the help screen switches them back.
	/// </summary>
	bool isMainMenu = false;
	bool isGamePlay = false;
	bool isPause = false;
	bool isMainMenuHelp = false;
	bool isMissionSelection = false;
	[System.NonSerialized]
	public static bool isSoundOff=false;	
	bool isQuit=false;
	Texture2D mainMenuBG;
	Texture2D mainMenuBtnBG;
	Texture texQuit;
	Texture PlayBtn;
	Texture helpBtn;
	Texture helpText;
	Texture okBtn;
	Texture mission1BG;
	Texture startBtn;
	Texture instructionBG;
	Texture nextDisBtn;
	Texture backBtn;
	Texture lockText;
	Texture backText;
	Texture startDisBtn;
	Texture musicOnText;
	Texture musicOffText;
	Texture soundFxOnText;
	Texture soundFxOffText;
	Texture texTryme;
	Texture MoreApps;
	Texture texShare;


	private Texture[] MissionsThumbs = new Texture[5];
	private int scrollVal = 0;

	//Variable game dialog and label
	private int mainDialogX , mainDialogY, mainDialogWidth, mainDialogheight;
	private int mainButtonX, mainButtonY, mainButtonWidth, mainButtonHeight;
	private int helpImageX, helpImageY, helpImageWidth, helpImageHeight;
	private int startButtonX, startButtonY, startButtonWidth, startButtonHeight;
	private int arrowButtonX, arrowButtonY, arrowButtonWidth, arrowButtonHeight;
	/// <summary>
	/// Set again in Start; the quit popup and its two buttons are placed from these values.
	/// </summary>
	private float SW = Screen.width, SH = Screen.height;
	/*
	 * Menu buttons
	 */
	
	public GUISkin mySkin;
	public int i;
	public Texture[] leve1s;
	AudioSource[] allAudioSources;
	public GameObject musicOff;
	/// <summary>
	/// Tested against Input.mousePosition, whose origin is bottom-left, so a y range from
	/// Screen.height minus the size up to Screen.height is the top-left corner, where texTryme is
	/// drawn in GUI coordinates.
	/// </summary>
	Rect rectTryMe = new Rect(0,Screen.height-Screen.height*.256f,Screen.height*.256f,Screen.height*.256f);
	bool istexTryMe = true;
	Texture texTitle;
	void Awake(){
		// Collects only the AudioSources that exist when this object wakes.
		allAudioSources = FindObjectsOfType (typeof(AudioSource))	as AudioSource[];
	}
	//------------------------------------------------
	void  Start (){		
		SW = Screen.width;SH = Screen.height;//for showing the Quit screen with the fit to screen
		PlayerPrefs.SetInt("Banner",0);

		//GUI Position size call on specific screen
		if(Application.loadedLevel == 0){
			isMainMenu = true;
			isGamePlay = false;

			isMissionSelection = false;
			isMainMenuHelp = false;
		}
		if(Application.loadedLevel == 1){
			isGamePlay = true;			
			isMainMenu = false;

			isMissionSelection = false;
			isMainMenuHelp = false;
		}

		//Resource load
		LoadMyResources ();
		
		// The button panel fills the lower half of the screen, centred: at 1280x720 it is 640x360
		// at x 320, y 360.
		mainDialogWidth = Screen.width / 2;
		mainDialogheight = Screen.height / 2;
		mainDialogX = Screen.width / 2 - mainDialogWidth / 2;
		mainDialogY = Screen.height - mainDialogheight;
		
		mainButtonWidth = (int)(mainDialogWidth / 2.5f);
		mainButtonHeight = mainButtonWidth / 2;
		mainButtonX = (int)(mainDialogX + mainDialogWidth / 2 - mainButtonWidth / 1.7f);
		mainButtonY = mainDialogY + mainButtonHeight / 2;

		// The help image is 1/1.3 of the screen, and OnGUI scales it back up by 1.3 to nearly full
		// screen: 1280 / 1.3 = 984, and 984 * 1.3 ≈ 1279.
		helpImageWidth = (int)(Screen.width /1.3f);
		helpImageHeight = (int)(Screen.height / 1.3f);
		helpImageX = (int)(Screen.width / 2 - helpImageWidth / 1.7f);
		helpImageY = (int)(Screen.height / 2 - helpImageHeight / 1.8f);

		startButtonWidth = helpImageWidth / 4;
		startButtonHeight = helpImageHeight / 7;
		startButtonX = helpImageX + helpImageWidth / 2 - startButtonWidth / 2;
		startButtonY=(int)( helpImageY + helpImageHeight - startButtonHeight *1.2f);

		arrowButtonWidth = (int)(startButtonWidth /1.6f);
		arrowButtonHeight =(int)( helpImageHeight /1.5f);
		arrowButtonX = 0;
		arrowButtonY = helpImageY + helpImageHeight / 2 - arrowButtonHeight / 2;

		// Follows the saved "Sound Status" as the toggle below does: true when it is "True",
		// false otherwise.
		isSoundOff = PlayerPrefs.GetString ("Sound Status") == "True";
	}		
	
	// ================================================================
	/// <summary>
	/// Checks the android back button.
	/// </summary>
	void Update ()
	{
		// Each back or Escape press toggles the quit popup, so a second press closes it.
		if (Input.GetKeyDown (KeyCode.Escape))
		{isQuit=! isQuit;}
	}

	//------------------------------------------------------
	void  OnGUI (){
		GUI.skin = mySkin;		
		// While the quit popup is up, none of the menu screens are drawn.
		if (!isQuit) {
						if (isMainMenu) {
								GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), mainMenuBG);
								GUI.DrawTexture (new Rect (mainDialogX, mainDialogY, mainDialogWidth, mainDialogheight), mainMenuBtnBG);
								string musicOn = PlayerPrefs.GetString ("Music On");
								GUI.DrawTexture (new Rect (Screen.width * .12f, Screen.height * .05f, Screen.width * .75f, Screen.height * .2f), texTitle);
								// Any stored value other than "True", an unset key included,
								// counts as music on and shows the music-on button.
								if (musicOn == "True") {
										// When music is on, the off icon shows; clicking it saves
										// "False" and activates the musicOff object. The else
										// branch reverses both.
										if (GUI.Button (new Rect (Screen.width * .82f, Screen.height * .32f, Screen.width * .07f, Screen.height * .19f), musicOffText, mySkin.customStyles [0])) {        
												PlayerPrefs.SetString ("Music On", "False");														
												musicOff.SetActive (true);
										}
								} else {
										if (GUI.Button (new Rect (Screen.width * .82f, Screen.height * .32f, Screen.width * .07f, Screen.height * .19f), musicOnText, mySkin.customStyles [0])) {
												PlayerPrefs.SetString ("Music On", "True");												
												musicOff.SetActive (false);
										}


								}

								string sound = PlayerPrefs.GetString ("Sound Status");
								// Clicking writes the opposite string and sets isSoundOff to
								// match, so isSoundOff is true exactly when the pref reads "True".
								if (sound == "True") {
										if (GUI.Button (new Rect (Screen.width * .82f, Screen.height * .54f, Screen.width * .07f, Screen.height * .19f), soundFxOffText, mySkin.customStyles [0])) {								
												PlayerPrefs.SetString ("Sound Status", "False");
												isSoundOff = false;
										}
								} else {
										if (GUI.Button (new Rect (Screen.width * .82f, Screen.height * .54f, Screen.width * .07f, Screen.height * .19f), soundFxOnText, mySkin.customStyles [0])) {
												PlayerPrefs.SetString ("Sound Status", "True");  
												isSoundOff = true;			
										}				
								}
								// The indicator coroutine is started, and scene 1 is loaded in the
								// same pass.
								if (GUI.Button (new Rect (Screen.width * .43f, Screen.height * .2f, Screen.width * .15f, Screen.height * .25f), PlayBtn, mySkin.customStyles [10])) {									
										StartCoroutine_Auto (Load ());
										Application.LoadLevel (1);
								}
								if (GUI.Button (new Rect (Screen.width * .42f, Screen.height * .5f, Screen.width * .16f, Screen.height * .2f), helpBtn, mySkin.customStyles [0])) {
										isMainMenuHelp = true;
										isMissionSelection = false;
										isMainMenu = false;
								}
								// Opens an external share page in the device browser through
								// Application.OpenURL.
								if (GUI.Button (new Rect (Screen.width * .1f, Screen.height * .54f, Screen.width * .07f, Screen.height * .19f), texShare, mySkin.customStyles [0]))
										Application.OpenURL ("http://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.velranex.jalvovan.real.tank.war.2016"); 
								// The badge hides only while the mouse or touch is held inside
								// rectTryMe. The check runs after the draw, so each change shows
								// on the next GUI pass.
								if (istexTryMe)
										GUI.DrawTexture (new Rect (0, 0, Screen.height * .256f, Screen.height * .256f), texTryme);
								if (rectTryMe.Contains (Input.mousePosition) && Input.GetMouseButton (0))
										istexTryMe = false;
								else
										istexTryMe = true;
						}
						//*****************************************				
						if (isMainMenuHelp) {
								print ("Help ---");
								// Drawn from the top-left corner at about full screen.
								GUI.DrawTexture (new Rect (0, 0, helpImageWidth * 1.3f, helpImageHeight * 1.3f), helpText);			
			
								// Input.anyKeyDown also fires on mouse buttons, so any key press
								// or click returns to the title screen.
								if (Input.anyKeyDown) {
										isMainMenuHelp = false;
										isMainMenu = true;
								}
						}
				} else {// Quit screen popup
						// Two empty-label buttons sit over the quit texture: the left one quits
						// the application, the right one closes the popup.
						GUI.DrawTexture (new Rect (SW * .25f, SH * .3f, SW * .5f, SH * .421f), texQuit);			
			if (GUI.Button (new Rect (SW * .269f, SH * .33f + SH*.28f, SH * .27f, SH * .08f), "", mySkin.customStyles [10]))
				Application.Quit ();
			if (GUI.Button (new Rect (SW * .6f, SH * .33f + SH*.28f, SH * .27f, SH * .08f), "", mySkin.customStyles [10]))
				isQuit = false;
		}

	}
	
	// ================================================================
	/// <summary>
	/// Function used to load resource.
	/// </summary>
	public void LoadMyResources ()
	{
		mainMenuBG = Resources.Load ("menuScreen", typeof(Texture2D))as Texture2D;
		mainMenuBtnBG = Resources.Load ("buttonsBg",  typeof(Texture2D))as Texture2D;
		PlayBtn = Resources.Load ("Play",     typeof(Texture))as Texture;
		helpBtn =Resources.Load ("help-btn",typeof(Texture))as Texture;
		helpText = Resources.Load ("Helpscreen",  typeof(Texture))as Texture;
		okBtn =Resources.Load ("okBtn",  typeof(Texture))as Texture;
		mission1BG = Resources.Load ("mission1" ,  typeof(Texture))as Texture;	
		startBtn = Resources.Load ("startBtn", typeof(Texture))as Texture;
		instructionBG =Resources.Load ("instructionBG",typeof(Texture))as Texture;
		startDisBtn =Resources.Load ("startDisable",typeof(Texture))as Texture;
		nextDisBtn =Resources.Load ("arrow",typeof(Texture))as Texture;
		backBtn =Resources.Load ("arrowBack" ,typeof(Texture))as Texture;
		lockText =Resources.Load ("lock" , typeof(Texture))as Texture;
		backText = Resources.Load ("backBtn", typeof(Texture))as Texture;
		musicOnText = Resources.Load ("musicOn 1",typeof(Texture))as Texture;
		musicOffText = Resources.Load ("musicOff 1",typeof(Texture))as Texture;
		soundFxOnText = Resources.Load ("soundOn 1",	typeof(Texture))as Texture;
		soundFxOffText = Resources.Load ("soundOff 1",typeof(Texture))as Texture;
		texTryme = Resources.Load ("texTryme",typeof(Texture))as Texture;
		texQuit = Resources.Load ("quit",typeof(Texture))as Texture;
		MoreApps =Resources.Load ("moreApps",typeof(Texture))as Texture;
		texShare =Resources.Load ("share",typeof(Texture))as Texture;
		texTitle = Resources.Load ("TexTitle" , typeof(Texture))as Texture;

		
	}
	
	#region CustomCode
	// ================================================================
	
	public IEnumerator Load(){
		// Shows the large activity indicator and ends after a zero-second wait; it is started just
		// before Application.LoadLevel.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);									
		Handheld.StartActivityIndicator (); 
		yield return new WaitForSeconds (0); 
	}
	// ================================================================
	public void Main ()
	{
		
	}
	#endregion
}
