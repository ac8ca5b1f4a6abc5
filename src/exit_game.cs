/*
 * Quits the application and prints a message when the player clicks this object's collider.
 */
using UnityEngine;
using System;

#pragma warning disable 0219
#pragma warning disable 0414

[Serializable]
public class exit_game : MonoBehaviour {
	
	public exit_game () {
	}

	public void  Update () {
	}

	void OnMouseDown () {
		Application.Quit();
		print ("exit");
	}

	public void Main () {
	}
}
