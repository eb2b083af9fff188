/*
 * Runs an in-game pause menu drawn with the immediate-mode GUI. Update toggles pause on the P key,
 * the Menu key or the menu icon's request, and uses Escape to leave the About view or to resume.
 * Pausing plays a sound first, then freezes time and all audio; resuming restores the saved time
 * scale. While paused, OnGUI redraws either the button list or the scrolling About text each pass,
 * chosen by aboutInfoShowing. The music and sound toggles reveal step buttons and a slider for a 0
 * to 2 level, which is multiplied into each source's idle volume.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class MyPauseMenu : MonoBehaviour
{
	public string[] menuOptions;
	public float menuScreenToWidthRatio;
	public float menuScreenToHeightRatio;
	public AudioSource enterMenuSound;
	public GUISkin customGUISkin;
	public GUISkin guiSkinSmall;
	public GUISkin guiBack;
	public GUISkin guiAbout;
	public Texture2D boxBackground;
	
	/// <summary>
	/// Base music volume. The heard volume is musicLevel times this value, so a level of 1.4 with
	/// 0.5 here gives 0.7.
	/// </summary>
	public float musicLevelIdle;
	public AudioSource musicClip;
	
	public AudioSource[] soundsClips;
	/// <summary>
	/// Per-source base volumes, matched to soundsClips by index, so this array must be at least as
	/// long as soundsClips. dynSoundsIdles pairs with dynSoundsClips the same way.
	/// </summary>
	public float[] soundsIdles;
	public AudioSource[] dynSoundsClips;
	public float[] dynSoundsIdles;

	public string aboutText;
	public Vector2 scrollPosition;
	public float aboutWidth;
	public float aboutHeight;
		
	public GameObject menuIcon;
	
	private int menuWidth;
	private int menuHeight;
	/// <summary>
	/// The time scale in force when the pause took effect; UnPauseGame restores it.
	/// </summary>
	private float savedTimeScale;
	private bool gamePaused;
	
	/// <summary>
	/// Level multipliers from 0 to 2, set by the sliders. They start at 1, so sources play at their
	/// idle volume.
	/// </summary>
	private float musicLevel;
	private float soundsLevel;
	private bool  musicLevelsShowing;
	private bool  soundLevelsShowing;
	private bool aboutInfoShowing;
	
	private Touch touch;
	private PauseWhenTouched menuIconScript;

	// Use this for initialization
	void Start ()
	{
		menuIconScript = menuIcon.GetComponent<PauseWhenTouched>();
		
		gamePaused = false;
		musicLevelsShowing = false;
		soundLevelsShowing = false;
		aboutInfoShowing = false;
		musicLevel = 1.0f;
		soundsLevel = 1.0f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// A pause request toggles the pause state. reset is called on the icon script after either
		// branch, whichever input triggered it.
		if (Input.GetKeyDown(KeyCode.P) || Input.GetKeyDown(KeyCode.Menu) || menuIconScript.needsPausing())
		{
			if (gamePaused) 
			{
				UnPauseGame ();
				menuIconScript.reset();
			}
			else
			{
				StartCoroutine(PauseGame());
				menuIconScript.reset();
			}
		} 
		else if (Input.GetKeyDown(KeyCode.Escape) && gamePaused) 
 		{
			// Escape first backs out of the About view, and resumes only when the button list is
			// showing.
			if (aboutInfoShowing) 
			{
				aboutInfoShowing = false;
			} 
			else 
			{
				UnPauseGame ();
			}
		}
		
		// A one-finger drag scrolls the About text at ten times the finger movement, so a 5 pixel
		// move shifts the scroll position by 50.
		if (gamePaused && aboutInfoShowing && Input.touchCount > 0)
		{
			touch = Input.touches[0];
			if(touch.phase == TouchPhase.Moved)
				scrollPosition.y += touch.deltaPosition.y*10;
		}
	}
	
	IEnumerator PauseGame()
	{
		enterMenuSound.Play();
		// WaitForSeconds counts scaled time, so the wait must end before the time scale is set to
		// 0. Waiting the clip length also lets the sound play out before AudioListener.pause
		// silences every source.
		yield return new WaitForSeconds(enterMenuSound.clip.length);
		gamePaused = true;
		savedTimeScale = Time.timeScale;
		Time.timeScale = 0;
		AudioListener.pause = true;
	}
	
	void UnPauseGame ()
	{
		gamePaused = false;
		musicLevelsShowing = false;
		soundLevelsShowing = false;
		aboutInfoShowing = false;
		Time.timeScale = savedTimeScale;
		AudioListener.pause = false;
	}
	
	void OnGUI ()
	{
	    if (gamePaused)
		{
			GUI.skin = customGUISkin;
			
			// Menu size is a fraction of the screen, and integer halves centre it. A 1280 wide
			// screen at ratio 0.6 gives 768, so the left edge is 640 - 384 = 256.
			menuWidth = Mathf.FloorToInt(Screen.width * menuScreenToWidthRatio);
			menuHeight = Mathf.FloorToInt(Screen.height * menuScreenToHeightRatio);
			
			// The box covers the whole screen with the background texture, behind the centred menu
			// area.
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), boxBackground);
			GUILayout.BeginArea(new Rect(Screen.width/2 - menuWidth/2, Screen.height/2 - menuHeight/2, menuWidth, menuHeight));
			
			if (!aboutInfoShowing) 
			{
				CreateButtons();
			}
			else
			{
				CreateAboutInfo();
			}
			
			GUILayout.EndArea();
		}
	}
	
	void CreateAboutInfo ()
	{
		GUI.skin = guiBack;
		if (GUILayout.Button ("BACK")) 
		{
			aboutInfoShowing = false;
		}
		
		GUI.skin = guiAbout;
		scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.Width(aboutWidth), GUILayout.Height(aboutHeight));
			GUILayout.Label(aboutText);
		GUILayout.EndScrollView (); 
		
		GUI.skin = customGUISkin;
	}
	
	void CreateButtons ()
	{
		// menuOptions must hold at least eight entries, because index 7 is read for the quit
		// label.
		CreateResumeButton(menuOptions[0]);
		CreateMusicButton(menuOptions[1]);
		CreateSoundButton(menuOptions[2]);
		CreateRateAppButton(menuOptions[3]);
		CreateAboutButton(menuOptions[4]);
		CreateContactButton(menuOptions[5]);
		CreateQuitButton(menuOptions[7]);
	}
	
	void CreateResumeButton (string buttonName)
	{
		if (GUILayout.Button (buttonName)) 
		{
			UnPauseGame ();
		}
	}
	
	void CreateMusicButton(string buttonName)
	{
		// The toggle state is kept in musicLevelsShowing, so the controls stay open across passes
		// until toggled off or the game resumes.
		musicLevelsShowing = GUILayout.Toggle(musicLevelsShowing, buttonName);
		if (musicLevelsShowing)
		{
	 		GUILayout.BeginHorizontal();
				GUI.skin = guiSkinSmall;
				// Each step is 0.2. The minus guard needs at least 0.2, so the level cannot drop
				// below 0; the plus guard at 1.8 caps it at 2.
				if (GUILayout.Button ("-") && musicLevel >= 0.2f) 
					musicLevel -= 0.2f;
				GUI.skin = customGUISkin;
				musicLevel = GUILayout.HorizontalSlider(musicLevel, 0.0f, 2.0f);
				// The volume is rewritten from the slider value on every GUI pass while the
				// controls are open.
				musicClip.volume = musicLevel*musicLevelIdle;
				GUI.skin = guiSkinSmall;
				if (GUILayout.Button ("+") && musicLevel <= 1.8f) 
					musicLevel += 0.2f;
						
				GUI.skin = customGUISkin;
			GUILayout.EndHorizontal();
		}		
	}
	
	void CreateSoundButton(string buttonName)
	{
		soundLevelsShowing = GUILayout.Toggle(soundLevelsShowing, buttonName);
		if (soundLevelsShowing)
		{
	 		GUILayout.BeginHorizontal();
				GUI.skin = guiSkinSmall;
				if (GUILayout.Button ("-") && soundsLevel >= 0.2f) 
					soundsLevel -= 0.2f;
				GUI.skin = customGUISkin;
				soundsLevel = GUILayout.HorizontalSlider(soundsLevel, 0.0f, 2.0f);
				
				// Every non-null source gets soundsLevel times the idle value at the same index.
				for (int i = 0; i < soundsClips.Length; i++)
				{
					if (soundsClips[i] != null)
						soundsClips[i].volume = soundsLevel*soundsIdles[i];
				}
				for (int i = 0; i < dynSoundsClips.Length; i++)
				{
					if (dynSoundsClips[i] != null)
					{
						dynSoundsClips[i].volume = soundsLevel*dynSoundsIdles[i];
						// Each dynamic source is muted after its volume is set. The collision
						// sound scripts, when they find their source muted, take its volume as
						// their new level and unmute it.
						dynSoundsClips[i].mute = true;
					}
				}						
				
				GUI.skin = guiSkinSmall;
				if (GUILayout.Button ("+") && soundsLevel <= 1.8f) 
					soundsLevel += 0.2f;
						
				GUI.skin = customGUISkin;
			GUILayout.EndHorizontal();
		}		
	}

	void CreateRateAppButton (string buttonName)
	{
		if (GUILayout.Button (buttonName)) 
		{
			// On Android the store page is built from the package name; other platforms open a
			// fixed web page.
			if (Application.platform == RuntimePlatform.Android)
			{
		    	Application.OpenURL("http://play.google.com/store/apps/details?id=" + GameConstants.PACKAGE_NAME);
			}
			else
			{
				Application.OpenURL("http://www.ralrora.example/redirectAppStoreRateFicks.html");
			}
		}
	}
	
	void CreateAboutButton (string buttonName)
	{
		if (GUILayout.Button (buttonName)) 
		{
			// Switches OnGUI to the About view on its next pass.
			aboutInfoShowing = true;
		}
	}
	
	void CreateContactButton (string buttonName)
	{
		if (GUILayout.Button (buttonName)) 
		{	
			Application.OpenURL ("http://www.ralrora.example/#contact");
		}
	}	

	void CreateQuitButton (string buttonName)
	{
		if (GUILayout.Button (buttonName)) 
		{
			Application.Quit();
		}
	}
}
