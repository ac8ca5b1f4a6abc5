/*
 * Cross-fades to rukiGun1shot1 at triple speed when go_anim is 1. After 20 frames without a shot,
 * it cross-fades to rukiGun1shot2 at normal speed.
 */
using System;
using UnityEngine;

[System.Serializable]
public class weapon_anim : MonoBehaviour
{
	public int go_anim = 0;
	public int  rel = 0;
	public int  speed_down = 0;

	void  Start ()
	{
	}


	void  Update ()
	{
		if (go_anim==1) {
			anim_speed(3);
			animation.CrossFade("rukiGun1shot1");
			go_anim = 0;
			// Resets the idle count so the return fade waits another 20 frames.
			speed_down = 0;
		} else {
			speed_down++;
			// speed_down keeps growing past 20, so the idle fade runs once per pause.
			if (speed_down==20)
			{
			animation.CrossFade("rukiGun1shot2");
			anim_speed(1);
			}
		}
	}

	public void  anim_speed ( object my_speed  )
	{
		foreach (AnimationState state in animation)
		{
			state.speed = Convert.ToSingle(my_speed);
		}
	}

	public void Main()
	{
	}
}
