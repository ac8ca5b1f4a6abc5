using System;
using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// Gives the game's window a new title through user32, in Unicode so that a Cyrillic title comes
/// through whole.
/// </summary>
[System.Serializable]
public class WinAPI : MonoBehaviour
{
	[DllImport("user32.dll", CharSet = CharSet.Unicode)]
	static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

	[DllImport("user32.dll", CharSet = CharSet.Unicode)]
	static extern bool SetWindowText(IntPtr hWnd, string lpString);

	/// <summary>
	/// Finds the window by its current title and gives it the new one.
	/// </summary>
	public void  SetTitle ( string old_title, string new_title )
	{
		IntPtr window = FindWindow(null, old_title);
		SetWindowText(window, new_title);
	}
}
