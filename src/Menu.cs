/*
 * Draws the main menu with Unity's immediate-mode GUI and keeps it in step with string preferences
 * stored in PlayerPrefs. Start caches the screen size, runs the ad hook once per process through a
 * static flag and clears the static isLoad flag. Update polls "MusicOn" to switch the AudioSource
 * on or off, and polls "Exit" to swap between the menu canvas and a quit screen. OnGUI then draws
 * one of three states: the loading image, the menu buttons (start, store link, sound toggle) or
 * the quit confirmation. Main forces both sound keys to "True" or "False" and loads the textures
 * from Resources.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu : MonoBehaviour
{
	//buttons in main menu
	private Texture2D mainMenuBtnBG ;	
	private Texture missionBtn;
	private Texture helpBtn ;
	private Texture helpText ;
	private Texture startBtn;
	private Texture instructionBG;
	private Texture backText ;
	public Texture musicOnText ;
	
	[System.NonSerialized]
	public static bool isSoundOff = false ;
	public Texture musicOffText;
	private Texture texShare ;
	private Texture texApp ;
	public Texture texSoundOn ;
	public Texture texSoundOff ;
	
	private Texture texTitle ;
	private Texture texBG ;
	private Texture texQuit ;
	private Texture texTryMe ;
	private Texture logo ;
	public Texture texMenu ;
	
		
	
	
	
	public AudioClip buttonClick ;
	public Texture2D loadImage ;
	/// <summary>
	/// Static, so the value outlives scene loads. While it is true, OnGUI covers the screen with
	/// loadImage instead of the buttons. Start clears it, and the start button sets it again.
	/// </summary>
	[System.NonSerialized]
	public static bool isLoad = true;

	 float SW;
	 float SH;
	private Rect rectTryMe ;
	private bool istexTryMe = true ;
	/// <summary>
	/// Set from the "Exit" preference in Update and cleared by the quit screen's second button.
	/// While it is true, OnGUI draws the quit screen instead of the menu.
	/// </summary>
	[System.NonSerialized]
	public static bool isQuit = false ;
	
	/// <summary>
	/// Static, so Start calls loadDisplayAd only for the first Menu started in the process, not on
	/// every return to this scene.
	/// </summary>
	[System.NonSerialized]
	private static bool isMenuAds = true;
	
	bool adBool = true;
	public GUISkin mySkin;

    public GameObject MenuAudio;
    public GameObject cnvs;

    [System.NonSerialized]
	public static AndroidJavaClass pluginClass ;
	[System.NonSerialized]
	public static AndroidJavaObject jObject;
// Use this for initialization
	public Menu()
	{
		istexTryMe = true;
    	adBool = true;

    }

    public virtual void Start ()
    {
		// The engine forbids Screen in a constructor, so the layout is read here.
		SW = Screen.width;
		SH = Screen.height;
		// A square with sides of 25.6% of the screen height, in the bottom-left corner. For a
		// height of 1080 it is 276.48 pixels wide, with its top at 803.52.
		rectTryMe = new Rect(0 ,Screen.height - Screen.height*0.256f ,Screen.height*0.256f ,Screen.height*0.256f);

		if(isMenuAds)
		{
			loadDisplayAd();
			isMenuAds = false;
		}
		
		// Clearing this makes OnGUI show the buttons once the menu scene has started, even if a
		// previous start press left it set.
		isLoad = false;

        
	}
	
	/// <summary>
	/// Started by the start button together with isLoad, so the loading image covers the
	/// three-second wait. It then stores "T" under "I" and loads the scene named "Level 2".
	/// </summary>
	public virtual System.Collections.IEnumerator LoadTime()
	{
		
		yield return new WaitForSeconds(3f);
		PlayerPrefs.SetString("I","T");
		Application.LoadLevel("Level 2");
	}
	
	/// <summary>
	/// Both checks run every frame. A "MusicOn" value other than "True" or "False" leaves the
	/// AudioSource as it is. An "Exit" of "T" hides the canvas and switches OnGUI to the quit
	/// screen, "F" restores both, and any other value, unset included, changes nothing.
	/// </summary>
	public virtual void Update()
	{
        // resume audio from paused state
        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            this.audio.enabled = true;
        }

        // pause audio
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            this.audio.enabled = false;
        }


		if(PlayerPrefs.GetString("Exit").Equals("T"))
		{
			cnvs.SetActive(false);
			isQuit = true;
		}
		else if(PlayerPrefs.GetString("Exit").Equals("F"))
		{
			isQuit = false;
			cnvs.SetActive(true);
		}
	}
	
	
	
	 	
	
	public virtual void OnGUI()
	{
		GUI.skin = mySkin;
		// Drawn first on every frame in every state, centred at 67% of the screen width. On a
		// 1920-wide screen it starts at x 316.8 and is 1286.4 wide.
		GUI.DrawTexture (new Rect((SW - SW*0.67f)/2,SH*0.1f,SW*0.67f,SH*0.3f),logo);	
		if(!isQuit)
		{
			if(isLoad)
			{
				GUI.DrawTexture (new Rect(0,0,Screen.width,Screen.height),loadImage);	
			}
				else
				{
					// Start button, a square with sides of 35% of the screen height, centred in
					// the left quarter. On a 1920x1080 screen that is a 378 square at x 51, y 594.
					// A press shows the activity indicator and sets isLoad before LoadTime
					// switches scenes.
					if(GUI.Button(new Rect((SW/4 - Screen.height*0.35f)/2,Screen.height*0.55f,Screen.height*0.35f,Screen.height*0.35f),string.Empty,mySkin.customStyles[2]))
					{
						StartCoroutine(Load());
						isLoad =true;
						StartCoroutine(LoadTime());
						if(PlayerPrefs.GetString("SoundOn") == "True")
							audio.PlayOneShot(buttonClick,3);
						
					}	
					
					
				    // Store-link button in the right-hand column. On a 1920x1080 screen x is
				    // (480-216)/2 + 1511.81 ≈ 1643.8 and y is 248.4.
				    if(GUI.Button(new Rect(
								(SW/4 - Screen.height*0.2f)/2+SW/1.27f,
								(SH/2 - Screen.height*0.04f)/2 ,
								Screen.height*0.2f,
								Screen.height*0.2f),
								string.Empty,
								mySkin.customStyles[1]))
		            {
		 				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");
						if(PlayerPrefs.GetString("SoundOn") == "True")
							audio.PlayOneShot(buttonClick,2);
		
		            }
					
					
					// The texture follows "SoundOn", and a click writes the opposite value and
					// saves it, so the new icon shows on the next draw. The click sound plays only
					// on the path that turns sound on.
					if( PlayerPrefs.GetString("SoundOn") == "True" )
					{	
						if(GUI.Button(new Rect(
												(SW/4 - Screen.height*0.2f)/2+SW/1.27f,
												(SH/2 - Screen.height*0.22f)/2 + SH/2.5f ,
												Screen.height*0.2f,
												Screen.height*0.22f),	
												texSoundOn,mySkin.customStyles[0]))
						{
							PlayerPrefs.SetString("SoundOn","False");
							PlayerPrefs.Save();
						}
					}
					else 
					{	
						if(GUI.Button(new Rect(
										(SW/4 - Screen.height*0.2f)/2+SW/1.27f,
										(SH/2 - Screen.height*0.22f)/2 + SH/2.5f ,
										Screen.height*0.2f,
										Screen.height*0.22f),	
										texSoundOff,mySkin.customStyles[0]))
						{
							audio.PlayOneShot(buttonClick,3);
							PlayerPrefs.SetString("SoundOn","True");
							PlayerPrefs.Save();
						}
					}		
					
				}
		}
		else 
		{
			// Quit screen: a full-screen background with the texQuit panel centred on top of it.
			GUI.DrawTexture (new Rect(0,0,SW,SH),texBG);			
			if(adBool)
				adBool = false ;
		
			GUI.DrawTexture (new Rect((SW-SW*0.5f)/2,SH*0.3f,SW*0.55f,SH*0.55f),texQuit);			
			
			
			// The first button of the quit panel closes the application through Application.Quit.
			if(GUI.Button(new Rect((SW/2 - SH*0.2f)/1.2f,SH*0.51f + SH*0.16f ,SH*0.2f,SH*0.1f),string.Empty,mySkin.customStyles[5]))
			{
				
				Application.Quit();
			}
			
			
			// Cancel. Writing "F" to "Exit" lets Update turn the canvas back on in the next frame;
			// the value is not saved here.
			if(GUI.Button(new Rect((SW/2 - SH*0.1f)/1.2f + SW/4.2f,SH*0.51f + SH*0.16f ,SH*0.2f,SH*0.1f),string.Empty,mySkin.customStyles[6]))
			{
				isQuit = false;
				PlayerPrefs.SetString("Exit","F");
				adBool = true ;
			}
			
		}
	}
	

	
	/// <summary>
	/// Calls loadDisplayAd again whenever it is invoked.
	/// </summary>
	public virtual void onModuleFailedEvent()
	{
		loadDisplayAd();
	}
	
	
	public virtual void loadDisplayAd()
	{
		 
		 	
	}

	
	/// <summary>
	/// Loads textures by name from a Resources folder; a missing asset leaves its field null. Main
	/// calls it.
	/// </summary>
	public virtual void LoadMyResources()
	{
		mainMenuBtnBG = (Texture2D)Resources.Load("buttonsBg",typeof(Texture2D));
		texTitle = (Texture)Resources.Load("texTitle",typeof(Texture));
		texBG = (Texture)Resources.Load("texBG",typeof(Texture));
		texQuit= (Texture)Resources.Load("qui",typeof(Texture));
		logo  = (Texture)Resources.Load("title",typeof(Texture));
	}
	
	/// <summary>
	/// Shows the handheld activity indicator with the DontShow style. The zero-second wait yields
	/// once and then ends, and the indicator is not stopped here.
	/// </summary>
	public virtual System.Collections.IEnumerator Load()
    {
   	
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
        Handheld.StartActivityIndicator();
        
        yield return new WaitForSeconds(0);

	}
	
	/// <summary>
	/// Normalises both keys: anything other than "False", an unset key included, becomes "True",
	/// and each write is saved at once.
	/// </summary>
	public virtual void Main()
	{
		
		 if(PlayerPrefs.GetString("MusicOn") == "False")
		 {
		 	PlayerPrefs.SetString("MusicOn","False");
		 	PlayerPrefs.Save();
		 }
		 else
		 {
		 	PlayerPrefs.SetString("MusicOn","True");
		 	PlayerPrefs.Save();
		 }
		 if(PlayerPrefs.GetString("SoundOn") == "False")
		 {
		 	PlayerPrefs.SetString("SoundOn","False");
		 	PlayerPrefs.Save();
		 }
		 else
		 {
		 	PlayerPrefs.SetString("SoundOn","True");
		 	PlayerPrefs.Save();
		 }
		 LoadMyResources();
	}

}
