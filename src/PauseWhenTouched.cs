using UnityEngine;

// you can add this script to the gui icon that
// shows you menu options, so that when you touch it
// or click it, you bring up the menu screen.
public class PauseWhenTouched : MonoBehaviour {

	/// <summary>
	/// This latches true on a hit and stays true until reset() is called, so a later poll still
	/// sees the tap.
	/// </summary>
	private bool isDown = false;
	
	// Update is called once per frame
	void Update () {

		if( TouchedByTouchScreen() || Clicked() ){
			isDown = true;
		}      
	}

	public bool needsPausing(){
		return isDown;
	}

	public void reset(){
		isDown = false;
	}

	private bool TouchedByTouchScreen(){
		if (Input.touchCount > 0)
		{
			// Only the first finger counts, and only on the frame it lands, so a held touch counts
			// once.
			if( Input.GetTouch(0).phase == TouchPhase.Began )
			{
				Touch touch = Input.touches[0];
				return TouchOrClickIsOnObject( touch.position );
			}
		}
		return false;

	}

	private bool Clicked(){
		if (Input.GetMouseButtonDown(0)) {
			Debug.Log ("Clicked");
			return TouchOrClickIsOnObject( Input.mousePosition );
		}
		return false;
	}

	private bool TouchOrClickIsOnObject( Vector2 positionOfClickOrTouch  ){
		Vector3 worldLoc = Camera.main.ScreenToWorldPoint( positionOfClickOrTouch );
		
		// A zero direction tests only the point itself. The icon needs a 2D collider and the
		// MenuIcon tag.
		RaycastHit2D hit = Physics2D.Raycast( worldLoc, Vector2.zero);
		if( hit.collider != null && hit.transform.gameObject.tag == GameConstants.TAG_MENU_ICON ){
			Debug.Log( "Clicked the menuIcon" );
			return true;
		}
		return false;
	}
}
