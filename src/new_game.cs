/*
 * Makes one menu item act on a click, with public flags choosing the action: load the game scene,
 * quit, play a camera animation, set volume or graphics quality, or toggle fullscreen. The en flag
 * marks the chosen option of a group. Clicking a volume or quality item first clears en on every
 * item of that group, and then the clicked item sets its own. Start marks the items that match the
 * current settings, and Update paints each marked option grey.
 */
using UnityEngine;
using System;

[Serializable]
public class new_game : MonoBehaviour {

	public bool NewGame;
	public bool Exit;
	public bool Options;
	public bool s0;
	public bool s25;
	public bool s50;
	public bool s75;
	public bool s100;
	public bool fast;
	public bool good;
	public bool high;
	public bool full;
	public bool Back;
	public bool en;
	public bool rus;
	/// <summary>
	/// Hover tint, set grey by OnMouseEnter and white by OnMouseExit; Update copies it to the
	/// material each frame.
	/// </summary>
	private Color color;

	public new_game () {
		NewGame = true;
		color = Color.white;
	}

	public void  Update () {
		// Option items are matched by object name, so the chosen one stays grey whatever the hover
		// state, and the rest show the hover tint.
		if ((gameObject.name == "fast") || (gameObject.name == "good") || (gameObject.name == "high")
		    || (gameObject.name == "0") || (gameObject.name == "25") || (gameObject.name == "50") 
		    || (gameObject.name == "75") || (gameObject.name == "100") || (gameObject.name == "full"))
			if (en)
                renderer.material.color = Color.grey;
            else
                renderer.material.color = color;
		// Plain text items only follow the hover tint and never show a mark.
		if (gameObject.tag == "SimpleText")
			renderer.material.color = color;
         
	}

	void OnMouseEnter () {
		color = Color.gray;
	}
    
	void OnMouseExit () {
		color = Color.white;
	}
    
	void OnMouseDown () {
		// The full item belongs to no group, so each click flips both its own mark and the
		// fullscreen state.
		if (gameObject.name != "full") {
			if (gameObject.tag == "vol") {
				// Every vol-tagged object must carry a new_game component; the volume branches
				// below set en again on the clicked item, so exactly one stays marked.
				var my_vols = GameObject.FindGameObjectsWithTag ("vol");
				foreach (var my_vol in my_vols) {
					((new_game)my_vol.GetComponent ("new_game")).en = false;
				}
			}
			if ((gameObject.name == "fast") || (gameObject.name == "good") || (gameObject.name == "high")) {
				// This group is chosen by the clicked item's name, but it clears every object
				// tagged graph.
				var my_graphs = GameObject.FindGameObjectsWithTag ("graph");
				foreach (var my_graph in my_graphs) {
					((new_game)my_graph.GetComponent ("new_game")).en = false;
				}
			}
		} else {
			en = !en;
			Screen.fullScreen = !Screen.fullScreen;
		}
		// NewGame defaults to true in the constructor, so any instance that keeps it set loads
		// NewScene on a click.
		if (NewGame)
			Application.LoadLevel ("NewScene");
		if (Exit) {
			// With rus set, the click opens play.url beside the data folder and starts
			// fscommand/wgame.exe before quitting.
			if (rus) {
				string play_url = "file:///" + Application.dataPath + "/../" + "play.url";
				Application.OpenURL (play_url);
				string exe_path = Application.dataPath + "/../fscommand/" + "wgame.exe";
				var proc = new System.Diagnostics.Process ();
				proc.StartInfo.FileName = exe_path;
				proc.Start ();
            	}
			Application.Quit ();
		}
		// Options and Back play the NewGame and Revers clips on the main camera's animation
		// component.
		if (Options)
			Camera.main.animation.Play ("NewGame");
		if (Back)
			Camera.main.animation.Play ("Revers");
		if (s0) {
			AudioListener.volume = 0;
			en = true;
		}
		if (s25) {
			AudioListener.volume = 0.25f;
			en = true;
		}
		if (s50) {
			AudioListener.volume = 0.5f;
			en = true;
		}
		if (s75) {
			AudioListener.volume = 0.75f;
			en = true;
		}
		if (s100) {
			AudioListener.volume = 1;
			en = true;
		}
		if (fast) {
			QualitySettings.currentLevel = QualityLevel.Fast;
			en = true;
		}
		if (good) {
			QualitySettings.currentLevel = QualityLevel.Good;
			en = true;
		}
		if (high) {
			QualitySettings.currentLevel = QualityLevel.Fantastic;
			en = true;
		}
	}
    
	public void Start () {
		// Volume is compared exactly, so only the five preset levels mark an item, for example 0.5
		// marks only the s50 item.
		if (AudioListener.volume == 0 && s0) en = true;
		if (AudioListener.volume == 0.25f && s25) en = true;
		if (AudioListener.volume == 0.5f && s50) en = true;
		if (AudioListener.volume == 0.75f && s75) en = true;
		if (AudioListener.volume == 1 && s100) en = true;
		if (QualitySettings.currentLevel == QualityLevel.Good && good) en = true;
		if (QualitySettings.currentLevel == QualityLevel.Fast && fast) en = true;
		if (QualitySettings.currentLevel == QualityLevel.Fantastic && high) en = true;
		if (full && Screen.fullScreen) en = true;
        	// Unlocks the cursor whenever a menu item starts.
        	Screen.lockCursor = false;
	}
    
	public void Main () {
	}
}
