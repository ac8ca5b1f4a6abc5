/*
 * Sets every animation state on the object to a speed converted from any object by
 * Convert.ToSingle; its other methods are empty.
 */
using System;
using UnityEngine;

[System.Serializable]
public class gg_anim : MonoBehaviour
{
	void  Start ()
	{
	}

	public void  Update ()
	{
					
	}
	
	public void  anim_speed ( object my_speed  )
	{
		foreach (AnimationState state in animation)
		{
			state.speed = Convert.ToSingle(my_speed);
		}
	}

	public void  OnCollisionEnter ( Collision collision  )
	{
	}

	public void Main()
	{
	}
}
