/*
 * Holds a public cam reference; its Update and Main are empty.
 */
using System;
using UnityEngine;

[System.Serializable]
public class rocket_item : MonoBehaviour
{
	public GameObject cam;

	void  Update ()
	{
	}

	public void Main()
	{
	}
}
