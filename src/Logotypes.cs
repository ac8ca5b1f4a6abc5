using System;
using UnityEngine;

[System.Serializable]
public class Logotypes : MonoBehaviour
{
	public Texture tex;
	public Texture tex2;
	
	public virtual void  Update ()
	{
        // mouse_over is set in OnGUI while the mouse is over the logo, so only a click released
        // over the logo opens the file.
        if (Input.GetMouseButtonUp(0) && mouse_over)
        {
        	// Opens a URL file located beside the data folder, using the file scheme.
        	string adr = "file:///" + Application.dataPath + "/../" + "website.url";
        	Application.OpenURL(adr);
        }
		
	}
	
	WWW www;
	WWW www2;
	private bool ok;
	
	public void  Start ()
	{
		string adr = "file:///" + Application.dataPath + "/../fsdata/" + "logo_na.png";
		// WWW is not awaited here, so the texture is a placeholder until OnGUI reads it again.
		www = new WWW(adr);
		tex = www.texture;
		
		string  adr2 = "file:///" + Application.dataPath + "/../fsdata/" + "logo_a.png";
		www2 = new WWW(adr2);
		tex2 = www2.texture;
	}
	
	private bool mouse_over;
	
	public void  OnGUI ()
	{
		if (!ok && www.isDone && www2.isDone) { tex = www.texture; tex2 = www2.texture; ok = true; }
		// Drawing only starts once both textures are wider than 8 pixels, which skips the small
		// placeholder shown before loading finishes.
		if (tex.width > 8 && tex2.width > 8) {
				
			
			Event e = Event.current;
		    		
	        
			GUI.DrawTexture(new Rect(Screen.width-tex.width-50, Screen.height-50-tex.height, tex.width, tex.height), tex);
			
	               
			
			// A hand-made hit test against the logo rectangle. GUI coordinates put the y origin at
			// the top, which matches Screen.height minus 50 minus the height.
			if (e.mousePosition.x > Screen.width-tex.width-50 && 
				e.mousePosition.x < Screen.width-tex.width-50+tex.width &&
				e.mousePosition.y > (Screen.height-50-tex.height) &&
				e.mousePosition.y < (Screen.height-50-tex.height+tex.height)
				) {
					
					
					
					// The hover image is drawn over the normal one at the same corner, using its
					// own size.
					GUI.DrawTexture(new Rect(Screen.width-tex.width-50, Screen.height-50-tex.height, tex2.width, tex2.height), tex2);
					mouse_over = true;
				} else {
					mouse_over = false;
				}
	
			
		
		}
	}

	public void Main()
	{
	}
}
