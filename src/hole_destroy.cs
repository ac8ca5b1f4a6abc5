/*
 * Destroys its game object on the 100th Update, counting frames in rel.
 */
using System;
using UnityEngine;

[System.Serializable]
public class hole_destroy : MonoBehaviour
{
	public int  rel = 0;
	public hole_destroy () {
	}
	
	void  Update ()
	{
		rel++;
		if (rel==100) Destroy(gameObject);
	}

	public void Main()
	{
	}
}
