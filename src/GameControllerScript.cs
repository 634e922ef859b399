/*
 * Holds match state in static fields that other scripts read and write: kill counts, XP, pause and
 * game-over flags, health and rocket count. It also draws the in-game pause button, the pause
 * screen and the mission-failed screen with the immediate-mode GUI. Start resets every static,
 * loads textures from Resources and works out pixel layout from the screen size. OnGUI checks the
 * flags on each GUI pass: the pause button while play is live, the pause overlay while isPause is
 * set, and the failure overlay once EnemyBulletCollision.isPlayerDestroyed is true. On that first
 * failure pass, GetPreferencesData adds this run's xpPoint to the stored "XPPoint" total, guarded
 * by isXpUnsaved so it happens once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameControllerScript : MonoBehaviour
{
	/// <summary>
	/// Static, so every script shares one copy, and the values outlive a scene reload; that is why
	/// Start sets each of them back by hand.
	/// </summary>
	[System.NonSerialized]
	public static int
		tankDestroyedCount = 0;
	[System.NonSerialized]
	public static int
		machineGunDestroyedCount = 0;
	[System.NonSerialized]
	public static int
		oilTankerDestroyedCount = 0;
	[System.NonSerialized]
	public static int
		cannonGunDestroyedCount = 0;
	[System.NonSerialized]
	public static int
		xpPoint = 0;
	[System.NonSerialized]
	public static int
		xpEarn = 0;
	[System.NonSerialized]
	public static bool
		isHealthFall = false;
	[System.NonSerialized]
	public static bool
		isRocketLanucherDestroyed = false;
	[System.NonSerialized]
	public static bool
		isgameLevelTwo = false;	
	[System.NonSerialized]
	public static bool
		isPause = false;
	[System.NonSerialized]
	public static bool
		gameOver = false;			
	[System.NonSerialized]
	public static int maxHealth = 100;
	[System.NonSerialized]
	public static int cannonRocket = 40;
	/// <summary>
	/// Cleared by GetPreferencesData, so the run's XP is added to the stored total once, even
	/// though OnGUI runs several times per frame.
	/// </summary>
	private bool isXpUnsaved = true;
	/// <summary>
	/// While true, the next pause press writes the "Intestritial" pref and clears this flag; Resume
	/// sets it true again, so the pref is written once per pause.
	/// </summary>
	public bool pauseAd = true;	
	public GUISkin guiSkin;
	public GUIStyle objectiveFont;
	public GUIStyle scoreStyle;
	public GUIStyle scoreFont;
	public GUIStyle statusFont;
	public GUIStyle missionStatusFont;
	public GUIStyle enemyDescriptionFont;
	public GUIStyle xpEarnFont;
	public GUIStyle resumeFont;
	private Texture pauseBtn;
	private Texture blackFillTexture;
	private Texture meneTex;
	private Texture nextLevelTex;
	private Texture restartTex;
	private Texture popupTex;
	private Texture RestartLevel;
	private Texture Resume;
	private Texture MissionFailed;
	private Texture MainMenu;
	private Texture PauseText;
	/// <summary>
	/// Captured when the component is created, not read live; the pause screen's three buttons are
	/// placed from these values.
	/// </summary>
	private float SW = Screen.width, SH = Screen.height;
	private int btnpauseX;
	private int btnpauseY;
	private int btnpauseWidth;
	private int btnpauseHeight;
	private int pauseDialogX;
	private int pauseDialogY;
	private int pauseDialogWidth;
	private int pauseDialogeHeight;
	private int restartX;
	private int restartY;
	private int restartWidth;
	private int restartHeight;
	private int MMX;
	private int MMY;
	private int MMWidth;
	private int MMHeight;
	private int resumeX;
	private int resumeY;
	private int resumeWidth;
	private int resumeHeight;
	private int labelX;
	private int labelY;
	private int labelWidth;
	private int labelHeight;
	private int wonX;
	private int wonY;
	private int wonWidth;
	private int wonHeight;
	private int titleX;
	private int titleY;
	private int titleWidth;
	private int titleHeight;
	private int detailX;
	private int detailY;
	private int detailWidth;
	private int detailHeight;
	private int earnedX;
	private int earnedY;
	private int earnedWidth;
	private int earnedHeight;
	private int buttonX;
	private int buttonY;
	private int buttonWidth;
	private int buttonHeight;
	private string messageString;
	private bool isAdsFire = false;
	private bool isAdsFirePause= true;		
	[System.NonSerialized]
	public static AndroidJavaClass pluginClassP = null;	
	[System.NonSerialized]
	public static AndroidJavaObject jObjectP = null;	
	/// <summary>
	/// Lets the "over" pref be written only once per scene run; Start sets it back to true.
	/// </summary>
	public bool over = true;
	
	// ================================================================================================
	void  Start()
	{		
		// Every shared static is reset here, including the flag on EnemyBulletCollision, because
		// values from a previous run survive a reload or a return from the menu.
		over = true;
		pauseAd = true;
		gameOver = false;
		isHealthFall = false;
		isRocketLanucherDestroyed = false;
		isgameLevelTwo = false;
		isPause = false;
		maxHealth = 100;
		tankDestroyedCount = 0;
		machineGunDestroyedCount = 0;
		cannonRocket = 40;
		oilTankerDestroyedCount = 0;
		cannonGunDestroyedCount = 0;
		xpPoint = 0;
		xpEarn = 0;
		EnemyBulletCollision.isPlayerDestroyed = false;
		//Resource load
		LoadMyResources ();
		//Button Width and Height and x and y
		btnpauseWidth = Screen.width / 12;
		btnpauseHeight = btnpauseWidth;
		// The pause button is a square one twelfth of the screen width, inset half a button from
		// the right edge; on a 1200 px wide screen it is 100 px, at x = 1200 - 100 - 50 = 1050 and
		// y = 100 / 5 = 20.
		btnpauseX = Screen.width - btnpauseWidth - btnpauseWidth/2;			
				btnpauseY = btnpauseWidth / 5;

				// The restart, main-menu and resume rectangles stack under one another, each a
				// quarter of the dialog height; at 720 px tall the dialog is 327 high at y 81, and
				// restart, menu and resume fall at y 162, 243 and 324, each 81 high.
				pauseDialogWidth = (int)(Screen.width / 2.7f);
				pauseDialogeHeight = (int)(Screen.height / 2.2f);
				pauseDialogX = Screen.width / 2 - pauseDialogWidth / 2;
				pauseDialogY = pauseDialogeHeight / 4;

				restartWidth = pauseDialogWidth / 2;
				restartHeight = pauseDialogeHeight / 4;
				restartX = Screen.width / 2 - restartWidth / 2;
				restartY = pauseDialogY + pauseDialogeHeight/4;

				MMWidth = restartWidth;
				MMHeight = restartHeight;
				MMX = restartX;
		MMY = restartY + MMHeight;

				resumeWidth = restartWidth;
				resumeHeight = restartHeight; 
				resumeX = restartX;
				resumeY = MMY + restartHeight;

				labelWidth = Screen.width / 2;
				labelHeight = (int)(Screen.height / 3.2f);
				labelX = Screen.width / 2 - labelWidth / 2;
				labelY = pauseDialogY + pauseDialogeHeight + restartHeight / 3;

		// The result panel is centred, 1/1.7 of the screen wide and half as tall; the title,
		// detail, earned and button rectangles are placed relative to it.
		wonWidth = (int)(Screen.width / 1.7f);
				wonHeight = Screen.height / 2;
				wonX = Screen.width / 2 - wonWidth / 2;
				wonY = Screen.height / 2 - wonHeight / 2;

				titleWidth = wonWidth;
				titleHeight = wonHeight / 6;
				titleX = wonX;
				titleY = wonY;

				detailWidth = (int)(wonWidth / 2.5f);
				detailHeight = wonHeight / 10;
				detailX = wonX + detailWidth / 10;
				detailY = titleY + titleHeight + titleHeight;

				earnedWidth = wonWidth / 2;
				earnedHeight = wonHeight / 2;
				earnedX = wonX + titleWidth / 2;
				earnedY = wonY + wonHeight / 2;

				buttonWidth =(int) (wonWidth / 3.5f);
				buttonHeight = wonHeight / 8;
				buttonX = wonX + buttonWidth / 2;
				buttonY = wonY + wonHeight + buttonHeight / 2;
	}

	// ================================================================================================
	void  OnGUI()
	{	
		// Nothing at all is drawn, the pause button included, while EnemyTankActivewaypointclear
		// reports isNextBox or LastWaveClear.
		if (EnemyTankActivewaypointclear.isNextBox||EnemyTankActivewaypointclear.LastWaveClear)
						return;
		GUI.skin = guiSkin;
		// Font sizes follow the current screen on every pass; at 720 px tall, style 2 gets 36 and
		// style 8 gets 20. The skin needs at least eleven custom styles, because index 10 is used
		// for buttons.
		guiSkin.customStyles[2].fontSize= Screen.height/ 20;
		guiSkin.customStyles[3].fontSize= Screen.width / 30;
		guiSkin.customStyles[4].fontSize= Screen.height/ 25;
		guiSkin.customStyles[5].fontSize= Screen.height/ 40;
		guiSkin.customStyles[6].fontSize= Screen.height/ 30;
		guiSkin.customStyles[7].fontSize = Screen.height/ 27;
		guiSkin.customStyles[8].fontSize = Screen.height/ 35;
		// The pause button shows only during live play: not paused, player alive and no game over.
		if (!isPause && !EnemyBulletCollision.isPlayerDestroyed && !gameOver) {
						GUI.DrawTexture (new Rect (btnpauseX-10, btnpauseY, btnpauseWidth, btnpauseHeight), pauseBtn);
						// An empty-label button on the same rectangle as the texture takes the
						// click.
						if (GUI.Button (new Rect (btnpauseX-10, btnpauseY, btnpauseWidth, btnpauseHeight), "", GUI.skin.customStyles [0])) {
								if (pauseAd) {
										PlayerPrefs.SetInt ("Intestritial", 1);
										pauseAd = false;
								}					
								// A time scale of 0 freezes time-based movement and physics; OnGUI
								// keeps running, so the pause screen stays usable.
								Time.timeScale = 0;
								isPause = true;
						}
				}

				// Full-screen dark fill with the pause title, then Resume, Restart and Main Menu
				// buttons in a row; their sizes come from the screen height, so they keep their
				// shape on wide screens.
				if (isPause&&!EnemyTankActivewaypointclear.isNextBox) {			//show pause screen and pause button						
						GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), blackFillTexture);
						GUI.Label (new Rect (Screen.width * .01f, Screen.height * .05f, Screen.width * 1f, Screen.height * .15f), PauseText, guiSkin.customStyles [3]);
						if (GUI.Button (new Rect (SW*.27f, SH*.1f, SH*.23f, SH*.85f), Resume, guiSkin.customStyles [10])) {
								pauseAd = true;
								Time.timeScale = 1;
								isPause = false;	
								isAdsFirePause=true;			
						}
						// Time.timeScale is global and persists across scene loads, so it is set
						// back to 1 before loading, or the new scene would start frozen.
						if (GUI.Button (new Rect (SW*.45f, SH*.1f, SH*.23f, SH*.85f), RestartLevel, guiSkin.customStyles [10])) {
								Time.timeScale = 1;
								isPause = false;
								// Load shows the handheld activity indicator while LoadLevel
								// reloads the current scene.
								StartCoroutine(Load());
								Application.LoadLevel(Application.loadedLevel);
						}
						
						if (GUI.Button (new Rect (SW*.63f, SH*.1f, SH*.23f, SH*.85f), MainMenu, guiSkin.customStyles [10])) {										
								Time.timeScale = 1;
								isPause = false;
								StartCoroutine_Auto(Load());
								StartCoroutine(Load());
								Application.LoadLevel (0);
						}
				}

				// The failure screen takes over; clearing isPause keeps the pause overlay from
				// being drawn underneath it.
				if (EnemyBulletCollision.isPlayerDestroyed) {
						isPause = false;

						//Getting PlayerPrefernces Value
						if (isXpUnsaved) {
								if (over) {
										PlayerPrefs.SetInt ("over", 1);
										over = false;
								}
								GetPreferencesData ();
						}	

						//If player died
				
						//Show asset
						GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), popupTex);												
						// The failure screen offers Main Menu (scene 0) and Restart (the current
						// scene); unlike the pause screen, these buttons do not touch the time
						// scale.
						GUI.Label (new Rect(Screen.width*.12f, Screen.height*.2f, Screen.width*.75f, Screen.height*.2f), MissionFailed, guiSkin.customStyles[4]);
						
						if (GUI.Button (new Rect (Screen.width*.19f, Screen.height*.5f, Screen.width*.15f, Screen.height*.2f), MainMenu, guiSkin.customStyles [10]))
								Application.LoadLevel (0);
						if (GUI.Button (new Rect (Screen.width*.65f, Screen.height*.5f, Screen.width*.15f, Screen.height*.2f), RestartLevel, guiSkin.customStyles [10]))
								Application.LoadLevel (Application.loadedLevel);
				}
	}

	// ================================================================
	/// <summary>
	/// Function used to load resource.
	/// </summary>
	public void LoadMyResources ()
	{
		pauseBtn = Resources.Load ("pauseBrn", typeof(Texture))as Texture;
		blackFillTexture = Resources.Load ("blackFillout", typeof(Texture))as Texture;
		RestartLevel = Resources.Load ("restart 1", typeof(Texture))as Texture;
		Resume = Resources.Load ("resume" ,typeof(Texture))as Texture;
		MissionFailed = Resources.Load ("MissionFailed", typeof(Texture))as Texture;
		MainMenu = Resources.Load ("menu 1" ,typeof(Texture))as Texture;
		PauseText = Resources.Load ("PauseText" ,typeof(Texture))as Texture;
		popupTex = Resources.Load ("popup" ,typeof(Texture))as Texture;



	}

	// ================================================================
	/// <summary>
	/// Gets the preferences data.
	/// </summary>
	public void GetPreferencesData ()
	{
		//Get old xp earned
		int OldXpEarned = PlayerPrefs.GetInt ("XPPoint");
		//update point earned With old
		int currEarnPoint = OldXpEarned + xpPoint;
		//Set value into prefs
		PlayerPrefs.SetInt ("XPPoint", currEarnPoint);
		//get value from prefs
		currEarnPoint = PlayerPrefs.GetInt ("XPPoint");
		// The stored total is now the old "XPPoint" plus this run's xpPoint, for example 250 + 40
		// = 290. Clearing the flag stops repeated adding, and xpEarn gets that total, not just the
		// 40.
		isXpUnsaved = false;
		xpEarn = currEarnPoint;
	}

	// ================================================================
	
	public IEnumerator Load(){
				// Shows the large handheld activity indicator, then yields for zero seconds, so
				// the coroutine finishes on the next frame; callers start it right before
				// LoadLevel.
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);									
				Handheld.StartActivityIndicator (); 
				yield return new WaitForSeconds (0); 
	}

	// ================================================================
	public void Main ()
	{
			
	}
}
