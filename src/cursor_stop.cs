/*
 * Locks the cursor on every Update; Main unlocks it when Escape goes down.
 */
using System;
using UnityEngine;

[System.Serializable]
public class cursor_stop : MonoBehaviour
{
	public virtual void  Update ()
	{
		Screen.lockCursor = true;
	}

	public void Main()
	{
		if (Input.GetKeyDown("escape"))
		{
	    Screen.lockCursor = false;
		}
	}
}
