/*
 * Defines an empty behaviour whose Update and Main do nothing.
 */
using UnityEngine;
using System;

[Serializable]
public class wall1_closer : MonoBehaviour {
		
	public void Update () {
	}

	public void Main () {
	}
}
