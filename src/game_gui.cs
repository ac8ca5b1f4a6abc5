/*
 * Draws the HUD and handles scene changes from the player's state. OnGUI reads rocket and plasma
 * ammo from the MessileLauncher on the object tagged launcher and stacks 7-pixel segments for ammo
 * on the left and for hp on the right. When hp has dropped since the previous OnGUI call, it shows
 * pain overlays for ten calls.
 */
using System;
using UnityEngine;

[System.Serializable]
public class game_gui : MonoBehaviour
{
	public Texture2D panel_down;
	public Texture2D panel_rocket;
	public Texture2D panel_up;
	public Texture2D panel_hp;
	public Texture2D panel_plazm;
	public Texture2D left_pain;
	public Texture2D right_pain;
	public GameObject cam;
	public int  hp = 100;
	public int  draw_pain = 0;
	public int  undo_hp;

	public game_gui ()
	{
		// Starts undo_hp equal to hp, so the first OnGUI does not count as damage.
		undo_hp = hp;
	}

	void  Start ()
	{
		cam = GameObject.FindGameObjectWithTag("launcher");
	}

	void  Update ()
	{
		// Zero or negative hp loads NewScene; Escape returns to the menu.
		if (hp<=0)
		Application.LoadLevel("NewScene");
		if (Input.GetKeyDown (KeyCode.Escape))
		Application.LoadLevel("MenuScene");
	}

	public void OnGUI ()
	{
		// Negative ammo is clamped to zero in the launcher itself.
		if ((((MessileLauncher)cam.GetComponent("MessileLauncher")).rocket_ammo)<0) 
		((MessileLauncher)cam.GetComponent("MessileLauncher")).rocket_ammo = 0;
		if ((((MessileLauncher)cam.GetComponent("MessileLauncher")).plazm_ammo)<0) 
		((MessileLauncher)cam.GetComponent("MessileLauncher")).plazm_ammo = 0;
		float my_rocket = ((MessileLauncher)cam.GetComponent("MessileLauncher")).rocket_ammo;
		float my_plazm = ((MessileLauncher)cam.GetComponent("MessileLauncher")).plazm_ammo;
		GUI.Label( new Rect(0, Screen.height-160, 80, 252), panel_down );
		// The segment count is the ceiling of ammo / 4.3: 100 ammo gives 23.26, so i runs 0 to 23
		// and draws 24 segments.
		for(int i = 0; i < my_rocket/4.3f; i++  )
		{
		GUI.Label( new Rect(0, Screen.height-i*7, 40, 290), panel_rocket );
		}
		for(int i = 0; i < my_plazm/4.3f; i++  )
		{
		GUI.Label( new Rect(37, Screen.height-i*7, 40, 290), panel_plazm );
		}
		
		GUI.Label( new Rect(0, Screen.height-160, 80, 252), panel_up );
		
		if (hp<0) hp=0;
		int wid = Screen.width - 30;
		GUI.Label( new Rect(wid-10, Screen.height-160, 80, 252), panel_down );
		for(int i = 0; i < hp/4.3f; i++  )
		{
		GUI.Label( new Rect(wid-8, Screen.height-i*7, 40, 290), panel_hp );
		}
		GUI.Label( new Rect(wid-10, Screen.height-160, 80, 252), panel_up );
		// A lower hp than on the previous call restarts the overlay at 10; each OnGUI call then
		// uses one.
		if (hp<undo_hp) draw_pain=10;
		if (draw_pain>0) {
			draw_pain = draw_pain-1;
			GUI.Label( new Rect(0, 0, 500, 1500), left_pain );
			GUI.Label( new Rect(Screen.width-200, 0, 500, 1500), right_pain );		
		}
		// Stored for the next call's damage test.
		undo_hp = hp;
	}

	public void Main()
	{
	}
}
