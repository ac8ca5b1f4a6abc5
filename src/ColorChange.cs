/*
 * Turns the object's material black on start, then sets only its alpha to 0.95 so it is slightly
 * transparent.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ColorChange : MonoBehaviour
{
	public virtual void  Start ()
	{
		this.renderer.material.color = Color.black;
		var color = this.renderer.material.color;
		color.a = .95f;
		this.renderer.material.color = color;
	}

	public virtual void  Update ()
	{
	}

	public void Main()
	{
	}
}
