/*
 * Shows a one-time help panel with a title, an optional image, help text and an Ok button. At
 * start and on each enable it may stop time, then hides itself at once if the player prefs already
 * mark this help as seen, under the package name plus helpPrefsKey. Pressing Ok records that,
 * restores the time scale saved on entry and deactivates the object.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class TutorialsGUIObjects : MonoBehaviour {
	
	public float menuScreenToWidthRatio;
	public float menuScreenToHeightRatio;
	public float innerMarginX;
	public float innerMarginY;
	public float boxOffsetY;
	public float helpTextOffsetY;
	public GUISkin customGUISkin;
	
	public string title;
	public string helpText;
	public Font helpTextFont;
	public string helpPrefsKey;
	
	public GameObject helpingObject;
	public Texture2D helpingImageTexture;
	
	public bool stopTime;
	
	private float menuWidth;
	private float menuHeight;
	private float originalTimeScale;

	
	// Use this for initialization
	void Start () 
	{
		StartOrEnable();
	}
	
	void OnEnable()
	{
		StartOrEnable ();
	}
	
	void StartOrEnable ()
	{
		// OnEnable runs before Start. With stopTime set, the second call finds time at 0 and keeps
		// the first saved scale instead of saving 0. A panel enabled while time is already stopped
		// does nothing here.
		if (Time.timeScale != 0) 
		{
			originalTimeScale = Time.timeScale;
			if (stopTime)
			{
				Time.timeScale = 0;
			}
			
			if (PlayerPrefs.HasKey (GameConstants.PACKAGE_NAME + "." + helpPrefsKey))
			{
				if (PlayerPrefs.GetInt(GameConstants.PACKAGE_NAME + "." + helpPrefsKey) > 0) 
				{
					Time.timeScale = originalTimeScale;
					gameObject.SetActive(false);
				}
			}
		}
	}
	
	void OnGUI () 
	{
		menuWidth = Mathf.FloorToInt(Screen.width * menuScreenToWidthRatio);
		menuHeight = Mathf.FloorToInt(Screen.height * menuScreenToHeightRatio);
	 	// The box is the text area grown by the margins and moved by boxOffsetY. An 800 wide
	 	// screen with ratio 0.5 and margin 20 gives a width of 420 starting at 190.
	 	GUI.Box(new Rect(Screen.width/2 - menuWidth/2 - innerMarginX/2, Screen.height/2 - menuHeight/2 - innerMarginY/2 + boxOffsetY, menuWidth + innerMarginX, menuHeight + innerMarginY), title);
		// The area moves down by a fraction of the screen height, for example 480 / 10 = 48.
		GUILayout.BeginArea(new Rect(Screen.width/2 - menuWidth/2, Screen.height/2 - menuHeight/2 + Screen.height/helpTextOffsetY, menuWidth, menuHeight));
		GUILayout.BeginVertical();
		
		if (helpingObject != null) 
		{
			if (!helpingObject.activeInHierarchy)
			{
				helpingObject.SetActive(true);
			}
		}
		
		if (helpingImageTexture != null)
		{
			GUILayout.Label (helpingImageTexture);
		}
		
		// The help text uses the skin that is current here, with its font replaced; the custom
		// skin applies only to the button, and null afterwards restores the default skin.
		GUI.skin.font = helpTextFont;
		GUILayout.Label(helpText);
		
		GUI.skin = customGUISkin;
		if (GUILayout.Button ("<size=22>Ok</size>")) 
		{
			PlayerPrefs.SetInt(GameConstants.PACKAGE_NAME + "." + helpPrefsKey, 1);
			Time.timeScale = originalTimeScale;
			gameObject.SetActive(false);
		}
		
		GUI.skin = null;
		
		GUILayout.EndVertical();
		GUILayout.EndArea();
	}
}
