/*
 * Shows two full-screen splash images read from the fsdata folder, fading each in and out, and
 * then loads the menu scene. Start sets the window title through WinAPI and starts both file
 * requests. FixedUpdate advances time only once both requests are done, and OnGUI reads that time
 * as a timeline: 0 to 30 for splash2.jpg, 30 to 60 for splash1.jpg, and past 60 the scene change.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Titles : MonoBehaviour
{
	private Texture first_splash;
	private Texture second_splash;
	
	private float time;
	private float a1, a2;
	private bool ok;
	
	private bool l1 = true, l2 = true;
	
	WWW www;
	WWW www2;
	
	public bool rus = false;
	public Texture t1;
	public Texture t2;
	public string Txt= ("Кладбищенский Воин");
	
	public virtual void  Update ()
	{
	}
	
	public void  Start ()
	{
		((WinAPI)GetComponent("WinAPI")).SetTitle("Cemetery warrior", Txt);
		var adr = "file:///" + Application.dataPath + "/../fsdata/" + "splash2.jpg";
		www = new WWW(adr);
		if (www.texture!=null) first_splash = www.texture;
		
		var adr2 = "file:///" + Application.dataPath + "/../fsdata/" + "splash1.jpg";
		www2 = new WWW(adr2);
		if (www2.texture!=null) second_splash = www2.texture;
		
	}
	
	public void  FixedUpdate ()
	{
		// At 0.1 per fixed step, the 60-unit timeline lasts 600 fixed steps.
		if (www.isDone && www2.isDone) time+=0.1f;
	}
	
	public void  OnGUI ()
	{
		if (www.isDone && www2.isDone) {
			// Start read the textures before the files had loaded, so they are read again once here.
			if (!ok) { first_splash = www.texture; second_splash = www2.texture; ok = true; }
			
		// The else belongs to the width test, so a texture 8 pixels wide or less sets time to 31
		// and skips straight to the second splash.
		if ((time > 0) && (time < 30)) if (first_splash.width > 8) {
			// Alpha changes by 0.005 per OnGUI call rather than per unit of time, so fade speed
			// follows how often OnGUI runs.
			if ((time > 0) && (time < 10)) a1 += 0.005f;
			if ((time > 20) && (time < 30)) a1 -= 0.005f;
			
			
			var c = GUI.color;
			c.a = a1;
			GUI.color = c;
			
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), first_splash, ScaleMode.ScaleToFit, true);
		} else time = 31;
		
		// As above, a second texture that is too small jumps time to 61 and ends the splashes.
		if ((time>30) && (time<60))  if (second_splash.width > 8) {
			if ((time>30) && (time<40)) a2 +=0.005f ;
			if ((time>50) && (time<60)) a2 -=0.005f;
			
			
			var c2 = GUI.color;
			c2.a = a2;
			GUI.color = c2;
			
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), second_splash, ScaleMode.ScaleToFit, true);
			
			} else time = 61;
			
		// Both branches load MenuScene, so rus does not change the scene loaded here.
		if (time>60) if (!rus) Application.LoadLevel("MenuScene"); else Application.LoadLevel("MenuScene");
			
		}
	}

	public void Main()
	{
	}
}
