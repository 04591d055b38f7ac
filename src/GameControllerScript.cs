/*
 * Owns match-wide static state that other scripts read (pause, game over, health, kill counts, XP)
 * and draws the in-game menus with immediate-mode GUI. Start resets every static and computes the
 * button rectangles from the screen size. OnGUI then shows the pause button during play and the
 * pause dialog while paused. It also shows one of three end screens, tested in order: the
 * level-complete tally, the thirty-tank screen, then player death. The tally banks this run's XP
 * into PlayerPrefs through GetPreferencesData, and scene reloads or returns to the menu go through
 * Application.LoadLevel.
 */
using UnityEngine;

public class GameControllerScript : MonoBehaviour {
	public bool isDeathAds;
	[System.NonSerialized]
	public static int tankDestroyedCount;
	[System.NonSerialized]
	public static int machineGunDestroyedCount;
	[System.NonSerialized]
	public static int oilTankerDestroyedCount;
	[System.NonSerialized]
	public static int cannonGunDestroyedCount;
	[System.NonSerialized]
	public static int xpPoint;
	[System.NonSerialized]
	public static int xpEarn;
	[System.NonSerialized]
	public static int gamelevel;
	[System.NonSerialized]
	public static bool isHealthFall;
	[System.NonSerialized]
	public static bool isRocketLanucherDestroyed;
	[System.NonSerialized]
	public static bool isgameLevelTwo;
	[System.NonSerialized]
	public static bool isPause;
	[System.NonSerialized]
	public static bool gameOver;
	private bool isXpPending;
	private bool levelcomplete;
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
	private Texture pauseBG;
	private Texture resumeBG;
	private Texture gameoverBG;
	private Texture menuBG;
	private Texture restartBG;
	private Texture blackFillTexture;
	private Texture pauseInfBG;
	private Texture meneTex;
	private Texture nextLevelTex;
	private Texture restartTex;
	private Texture popupTex;
	private int btnpauseX;
	private int btnpauseY;
	private int btnpauseWidth;
	private int btnpauseHeight;
	/// <summary>
	/// Pause dialog box; Start derives the restart, menu and resume button rects from it.
	/// </summary>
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
	/// <summary>
	/// Second restart/menu layout with the same sizes as the pause set but shifted right, used by
	/// the thirty-tank and death screens.
	/// </summary>
	private int restartX1;
	private int restartY1;
	private int restartWidth1;
	private int restartHeight1;
	private int MMX1;
	private int MMY1;
	private int MMWidth1;
	private int MMHeight1;
	private int resumeX;
	private int resumeY;
	private int resumeWidth;
	private int resumeHeight;
	private int labelX;
	private int labelY;
	private int labelWidth;
	private int labelHeight;
	/// <summary>
	/// Tally popup box; the title, detail rows and XP label are positioned from it.
	/// </summary>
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
	/// <summary>
	/// Full-screen backdrop drawn under the pause dialog and the death screen.
	/// </summary>
	private Texture texBG;
	private string messageString;
	private bool isAdsFire;
	private bool isAdsFirePause;
	[System.NonSerialized]
	public static AndroidJavaClass pluginClassP;
	[System.NonSerialized]
	public static AndroidJavaObject jObjectP;
	/// <summary>
	/// Gates the PlayerPrefs flag writes so each fires once per screen shown instead of on every
	/// GUI event; resuming from pause re-arms it.
	/// </summary>
	private bool adBool;
	
	/// <summary>
	/// isXpPending starts true: this run's XP has not yet been added to the saved total.
	/// </summary>
	public GameControllerScript() {
		// Public serialized fields such as isDeathAds may be replaced by inspector values after
		// construction.
		this.isDeathAds = true;
		this.isXpPending = true;
		this.levelcomplete = true;
		this.isAdsFirePause = true;
	}
	/// <summary>
	/// The static initializers run only once, so Start reassigns maxHealth and cannonRocket on
	/// every scene load.
	/// </summary>
	[System.NonSerialized]
	public static int maxHealth = 100;
	[System.NonSerialized]
	public static int cannonRocket = 60;
	public virtual void Start() {
		this.adBool = true;
		// These are reset here rather than in the constructor, so a restart through
		// Application.LoadLevel begins with false flags and zero counts. isPlayerDestroyed belongs
		// to another class but is reset along with them.
		GameControllerScript.gameOver = false;
		GameControllerScript.isHealthFall = false;
		GameControllerScript.isRocketLanucherDestroyed = false;
		GameControllerScript.isgameLevelTwo = false;
		GameControllerScript.isPause = false;
		GameControllerScript.maxHealth = 100;
		GameControllerScript.tankDestroyedCount = 0;
		GameControllerScript.machineGunDestroyedCount = 0;
		GameControllerScript.cannonRocket = 60;
		GameControllerScript.oilTankerDestroyedCount = 0;
		GameControllerScript.cannonGunDestroyedCount = 0;
		GameControllerScript.xpPoint = 0;
		GameControllerScript.xpEarn = 0;
		EnemyBulletCollision.isPlayerDestroyed = false;
		this.LoadMyResources();
		this.btnpauseWidth = Screen.width/12;
		this.btnpauseHeight = this.btnpauseWidth;
		this.btnpauseX = this.btnpauseWidth/4;
		this.btnpauseY = this.btnpauseWidth/4;
		// Example at 1200x800: the pause button is 100x100, and the dialog is 444 wide and 363
		// tall at x 378, y 90, with integer division truncating.
		this.pauseDialogWidth = (int) (Screen.width/2.7f);
		this.pauseDialogeHeight = (int) (Screen.height/2.2f);
		this.pauseDialogX = Screen.width/2-this.pauseDialogWidth/2;
		this.pauseDialogY = this.pauseDialogeHeight/4;
		this.restartWidth = this.pauseDialogWidth/3;
		this.restartHeight = (int) (this.pauseDialogeHeight/4.5f);
		// Restart is a third of the dialog width and starts left of the dialog's edge; in the
		// 1200x800 case it is 148x80 at x 335, y 441.
		this.restartX = (int) (this.pauseDialogX-this.restartWidth/3.5f);
		this.restartY = this.pauseDialogY+this.pauseDialogeHeight-this.pauseDialogeHeight/30;
		this.MMWidth = this.restartWidth;
		this.MMHeight = this.restartHeight;
		// Menu follows restart with a gap of width/4.5: 335+148+32.9 truncates to 515.
		this.MMX = (int) (this.restartX+this.restartWidth+this.restartWidth/4.5f);
		this.MMY = this.restartY;
		this.restartWidth1 = this.pauseDialogWidth/3;
		this.restartHeight1 = (int) (this.pauseDialogeHeight/4.5f);
		// The second set keeps the sizes but moves right: restart1 lands at x 385 and menu1 at x
		// 645 in the 1200x800 case.
		this.restartX1 = this.pauseDialogX+this.restartWidth/20;
		this.restartY1 = this.pauseDialogY+this.pauseDialogeHeight-this.pauseDialogeHeight/30;
		this.MMWidth1 = this.restartWidth1;
		this.MMHeight1 = this.restartHeight1;
		this.MMX1 = (int) (this.restartX1+this.restartWidth1+this.restartWidth1/1.31f);
		this.MMY1 = this.restartY1;
		this.resumeWidth = this.restartWidth;
		this.resumeHeight = this.restartHeight;
		// Resume is third in the row after restart and menu, at x 690 in the 1200x800 case.
		this.resumeX = (int) (this.restartX+this.restartWidth+this.MMWidth+this.restartWidth/2.5f);
		this.resumeY = this.MMY;
		this.labelWidth = Screen.width/2;
		this.labelHeight = (int) (Screen.height/3.2f);
		this.labelX = Screen.width/2-this.labelWidth/2;
		this.labelY = this.pauseDialogY+this.pauseDialogeHeight+this.restartHeight/3;
		// At 1200x800 the tally box is 705x400 at (248, 200), with title rows 66 tall.
		this.wonWidth = (int) (Screen.width/1.7f);
		this.wonHeight = Screen.height/2;
		this.wonX = Screen.width/2-this.wonWidth/2;
		this.wonY = Screen.height/2-this.wonHeight/2;
		this.titleWidth = this.wonWidth;
		this.titleHeight = this.wonHeight/6;
		this.titleX = this.wonX;
		this.titleY = this.wonY;
		this.detailWidth = (int) (this.wonWidth/2.5f);
		this.detailHeight = this.wonHeight/10;
		this.detailX = this.wonX+this.detailWidth/10;
		// Detail rows start two title heights below the box top, clearing the title and the
		// Mission Completed line.
		this.detailY = this.titleY+this.titleHeight+this.titleHeight;
		this.earnedWidth = this.wonWidth/2;
		this.earnedHeight = this.wonHeight/2;
		this.earnedX = this.wonX+this.titleWidth/2;
		this.earnedY = this.wonY+this.wonHeight/2;
		this.buttonWidth = (int) (this.wonWidth/3.5f);
		this.buttonHeight = this.wonHeight/8;
		this.buttonX = this.wonX+this.buttonWidth/2;
		this.buttonY = this.wonY+this.wonHeight+this.buttonHeight/2;
	}
	
	/// <summary>
	/// Unity calls this for every GUI event, so each branch redraws and re-tests its buttons on
	/// every call and keeps no widget state.
	/// </summary>
	public virtual void OnGUI() {
		// Font sizes track screen height on each call; the skin needs at least ten custom styles
		// because indices 0 through 9 are used.
		this.guiSkin.customStyles[2].fontSize = Screen.height/20;
		this.guiSkin.customStyles[3].fontSize = Screen.height/23;
		this.guiSkin.customStyles[4].fontSize = Screen.height/25;
		this.guiSkin.customStyles[5].fontSize = Screen.height/40;
		this.guiSkin.customStyles[6].fontSize = Screen.height/30;
		this.guiSkin.customStyles[7].fontSize = Screen.height/27;
		this.guiSkin.customStyles[8].fontSize = Screen.height/35;
		if (!GameControllerScript.isPause && !EnemyBulletCollision.isPlayerDestroyed &&
		    !GameControllerScript.gameOver)
		{
			// The texture is drawn first, then a button with empty text, the same rect and style 0
			// catches the click; most buttons below follow this pattern.
			GUI.DrawTexture(new Rect(Screen.width*0.02f, Screen.height*0.15f, this.btnpauseWidth, this.btnpauseHeight), 
			                this.pauseBtn);
			if (GUI.Button(new Rect(Screen.width*0.02f, Screen.height*0.15f, this.btnpauseWidth, this.btnpauseHeight), 
			               string.Empty, this.guiSkin.customStyles[0]))
				GameControllerScript.isPause = true;
		}
		if (GameControllerScript.isPause)
		{
			// The flag is written once per pause, not on every GUI event.
			if (this.adBool)
			{
				PlayerPrefs.SetString("U","T");
				this.adBool = false;
			}
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.texBG);
			GUI.DrawTexture(new Rect((Screen.width-Screen.width*0.6f)/2, (Screen.height-Screen.height*0.6f)/2, Screen.width*0.6f,
			                         Screen.height*0.6f), this.blackFillTexture);
			// These buttons pass width as height, so they draw square, and y is scaled by 0.85 to
			// lift the row into the dialog.
			GUI.DrawTexture(new Rect(this.resumeX, this.resumeY*0.85f, this.resumeWidth, this.resumeWidth)
			                , this.resumeBG);
			GUI.DrawTexture(new Rect(this.restartX, this.restartY*0.85f, this.restartWidth, this.restartWidth)
			                , this.restartBG);
			GUI.DrawTexture(new Rect(this.MMX, this.MMY*0.85f, this.MMWidth, this.MMWidth)
			                , this.menuBG);
			if (GUI.Button(new Rect(this.resumeX, this.resumeY*0.85f, this.resumeWidth, this.resumeWidth),
			               string.Empty, this.guiSkin.customStyles[0]))
			{
				// Re-arming adBool lets the next pause write its flag again.
				GameControllerScript.isPause = false;
				this.adBool = true;
			}
			if (GUI.Button(new Rect(this.restartX, this.restartY*0.85f, this.restartWidth, this.restartWidth),
			               string.Empty, this.guiSkin.customStyles[0]))
			{
				GameControllerScript.isPause = false;
				// isDroneActive is cleared before the reload because statics carry over into the
				// reloaded scene.
				GunScript.isDroneActive = false;
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(this.MMX, this.MMY*0.85f, this.MMWidth, this.MMWidth),
			               string.Empty, this.guiSkin.customStyles[0]))
			{
				GameControllerScript.isPause = false;
				Application.LoadLevel("Loading");
			}

		}
		// Tally screen: scene index 2 with exactly 2 machine guns and 9 tanks destroyed. Both are
		// equality tests, so it stays up only while the counts sit at those values.
		if (GameControllerScript.machineGunDestroyedCount == 2 && GameControllerScript.tankDestroyedCount == 9 && Application.loadedLevel == 2)
		{
			Debug.Log("firt Level is Complete");
			// gameOver hides the pause button and both bars from here on.
			GameControllerScript.gameOver = true;
			GameControllerScript.isPause = false;
			if (this.adBool)
			{
				PlayerPrefs.SetString("U","T");
				this.adBool = false;
			}
			// OnGUI runs several times per frame; isXpPending limits the XP transfer to a single
			// time.
			if (this.isXpPending)
				this.GetPreferencesData();
			// The popup backdrop uses screen fractions, while the labels use the title and detail
			// layout from Start.
			GUI.DrawTexture(new Rect(Screen.width*0.2f, Screen.height*0.2f, Screen.width*0.6f, 
			                         Screen.height*0.55f), this.popupTex);
			GUI.Label(new Rect(this.titleX, this.titleY, this.titleWidth, this.titleHeight), 
			          "Game Status", this.guiSkin.customStyles[3]);
			GUI.Label(new Rect(this.titleX, this.titleY+this.titleHeight/1.2f, this.titleWidth, 
			                   this.titleHeight), "Mission Completed ", this.guiSkin.customStyles[4]);
			GUI.Label(new Rect(this.detailX, this.detailY, this.detailWidth, 
			                   this.detailHeight), "Enemy Tanks", this.guiSkin.customStyles[5]);
			// Each detail row pairs a name label in the left column with its count in the right
			// column, one detailHeight apart.
			GUI.Label(new Rect(this.detailX+this.detailWidth, this.detailY, this.detailWidth, 
			                   this.detailHeight), GameControllerScript.tankDestroyedCount.ToString(), this.guiSkin.customStyles[6]);
			GUI.Label(new Rect(this.detailX, this.detailY+this.detailHeight, this.detailWidth, 
			                   this.detailHeight), "Machine Guns", this.guiSkin.customStyles[5]);
			GUI.Label(new Rect(this.detailX+this.detailWidth, this.detailY+this.detailHeight, this.detailWidth, 
			                   this.detailHeight), GameControllerScript.machineGunDestroyedCount.ToString(), this.guiSkin.customStyles[6]);
			GUI.Label(new Rect(this.detailX, this.detailY+this.detailHeight*2, this.detailWidth, 
			                   this.detailHeight), "RocketLanucher", this.guiSkin.customStyles[5]);
			// The rocket launcher is a flag rather than a counter, so its row prints 1 or 0.
			if (GameControllerScript.isRocketLanucherDestroyed)
				GUI.Label(new Rect(this.detailX+this.detailWidth, this.detailY+this.detailHeight*2, this.detailWidth, 
				                   this.detailHeight), "1", this.guiSkin.customStyles[6]);
			else
				GUI.Label(new Rect(this.detailX+this.detailWidth, this.detailY+this.detailHeight*2, this.detailWidth, 
				                   this.detailHeight), "0", this.guiSkin.customStyles[6]);
			GUI.Label(new Rect(this.detailX, this.detailY+this.detailHeight*3, this.detailWidth, 
			                   this.detailHeight), "Cannon Guns", this.guiSkin.customStyles[5]);
			GUI.Label(new Rect(this.detailX+this.detailWidth, this.detailY+this.detailHeight*3, this.detailWidth, 
			                   this.detailHeight), GameControllerScript.cannonGunDestroyedCount.ToString(), this.guiSkin.customStyles[6]);
			GUI.Label(new Rect(this.detailX, this.detailY+this.detailHeight*4, this.detailWidth, 
			                   this.detailHeight), "Oil Container", this.guiSkin.customStyles[5]);
			GUI.Label(new Rect(this.detailX+this.detailWidth, this.detailY+this.detailHeight*4, this.detailWidth, 
			                   this.detailHeight), GameControllerScript.oilTankerDestroyedCount.ToString(), this.guiSkin.customStyles[6]);
			GUI.Label(new Rect(this.earnedX-this.earnedWidth/8, this.earnedY-this.earnedHeight/2.5f, this.earnedWidth, 
			                   this.earnedHeight), "XP Earned:", this.guiSkin.customStyles[3]);
			// xpEarn is read after GetPreferencesData has run above, so it already holds the
			// banked total.
			GUI.Label(new Rect(this.detailX+this.detailWidth, this.detailY+(this.detailHeight*2.6f),  this.detailWidth/1.2f, 
			                   this.detailHeight), GameControllerScript.xpEarn.ToString(), this.guiSkin.customStyles[7]);
			// The menu button is the only way off this screen, and it loads the Loading scene.
			if (GUI.Button(new Rect(Screen.width*0.28f, Screen.height*0.75f, Screen.width*0.2f, 
			                        Screen.height*0.2f), this.meneTex, this.guiSkin.customStyles[9]))
				Application.LoadLevel("Loading");
		}
		else if (GameControllerScript.tankDestroyedCount == 30)
		{
			// Reached only when the tally does not match; it draws no textures of its own, only
			// empty-text style-0 restart and menu buttons at the second-set positions.
			print("Level Complete");
			if (this.adBool)
			{
				PlayerPrefs.SetString("U","T");
				this.adBool = false;
			}
			GameControllerScript.isPause = false;
			if (GUI.Button(new Rect(this.restartX1, this.restartY1, this.restartWidth1, this.restartHeight1),
			               string.Empty, this.guiSkin.customStyles[0]))
			{
				GameControllerScript.isPause = false;
				GunScript.isDroneActive = false;
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(this.MMX1, this.MMY1, this.MMWidth1, this.MMHeight1),
			               string.Empty, this.guiSkin.customStyles[0]))
			{
				GameControllerScript.isPause = false;
				// This menu button loads scene index 0 rather than the Loading scene used by the
				// other screens.
				Application.LoadLevel(0);
			}

		}
		else if (EnemyBulletCollision.isPlayerDestroyed)
		{
			// Death screen, reached only when neither completion branch matches; it draws its own
			// backdrop and game-over panel.
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.texBG);
			GameControllerScript.isPause = false;
			GUI.DrawTexture(new Rect((Screen.width-Screen.width*0.6f)/2, (Screen.height-Screen.height*0.6f)/2, Screen.width*0.6f,
			                         Screen.height*0.6f), this.gameoverBG);
			if (this.adBool)
			{
				// Writes key H instead of U, still once per screen through adBool.
				PlayerPrefs.SetString("H","T");
				this.adBool = false;
			}
			GUI.DrawTexture(new Rect(this.restartX1, this.restartY1*0.85f, this.restartWidth1, this.restartWidth1)
			                , this.restartBG);
			GUI.DrawTexture(new Rect(this.MMX1, this.MMY1*0.85f, this.MMWidth1, this.MMWidth1)
			                , this.menuBG);
			if (GUI.Button(new Rect(this.restartX1, this.restartY1*0.85f, this.restartWidth1, this.restartWidth1),
			               string.Empty, this.guiSkin.customStyles[0]))
			{
				// No isPause reset is needed here since this branch already forced it false.
				GunScript.isDroneActive = false;
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(this.MMX1, this.MMY1*0.85f, this.MMWidth1, this.MMWidth1),
			               string.Empty, this.guiSkin.customStyles[0]))
			{
				GameControllerScript.isPause = false;
				Application.LoadLevel("Loading");
			}
		}
	}
	
	/// <summary>
	/// Loads textures by name from Resources; a name with no matching asset gives null.
	/// </summary>
	public virtual void LoadMyResources() {
		this.pauseBtn = (Texture) Resources.Load("pause", typeof(Texture));
		this.resumeBG = (Texture) Resources.Load("Resume", typeof(Texture));
		this.gameoverBG = (Texture) Resources.Load("Game Over", typeof(Texture));
		this.restartBG = (Texture) Resources.Load("Restart 1", typeof(Texture));
		this.menuBG = (Texture) Resources. Load("Menu 1", typeof(Texture));
		this.pauseInfBG = (Texture) Resources.Load("pauseInfoBG 1", typeof(Texture));
		this.blackFillTexture = (Texture) Resources.Load("Game Paused", 
		                                                 typeof(Texture));
		this.meneTex = (Texture) Resources.Load("menu", typeof(Texture));
		this.nextLevelTex = (Texture) Resources.Load("next level-1", typeof(Texture));
		this.restartTex = (Texture) Resources.Load("Restart 2", typeof(Texture));
		this.popupTex = (Texture) Resources.Load("popup", typeof(Texture));
		this.texBG = (Texture) Resources.Load("texBG", typeof(Texture));
	}
	
	/// <summary>
	/// Adds xpPoint to the saved XPPoint, reads the total back into xpEarn and clears isXpPending
	/// so the tally calls this once. For example, a saved 250 plus 40 this run stores and shows
	/// 290, and a missing key reads as 0.
	/// </summary>
	public virtual void GetPreferencesData() {
		int xpTotal = PlayerPrefs.GetInt("XPPoint")+GameControllerScript.xpPoint;
		PlayerPrefs.SetInt("XPPoint", xpTotal);
		xpTotal = PlayerPrefs.GetInt("XPPoint");
		this.isXpPending = false;
		GameControllerScript.xpEarn = xpTotal;
		this.levelcomplete = true;
	}
	
	public virtual void Main() {
	}
}
