/*
 * Centers a crosshair texture on screen: Start computes the rectangle once and OnGUI draws it on
 * every GUI pass.
 */
using System;
using UnityEngine;

[System.Serializable]
public class crosshair : MonoBehaviour
{
	public Texture2D crosshairTexture;
	public Rect position;
	
	public void  Start ()
	{
		
		// For a 1920-wide screen and a 64-pixel texture, x is (1920-64)/2 = 928.
		position = new Rect((Screen.width - crosshairTexture.width) / 2,
                           (Screen.height - crosshairTexture.height) / 2,
                           crosshairTexture.width,
                           crosshairTexture.height);
	}
	
	public void  OnGUI ()
	{
		GUI.DrawTexture(position, crosshairTexture);
	}

	public void Main()
	{
	}
}
