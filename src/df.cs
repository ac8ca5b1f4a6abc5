/*
 * Defines an empty serializable behaviour whose constructor, Update and Main do nothing.
 */
using UnityEngine;
using System;

#pragma warning disable 0219
#pragma warning disable 0414

[Serializable]
public class df : MonoBehaviour {

	public df () {
	}

	public void  Update () {
	}

	public void Main () {
	}
}
