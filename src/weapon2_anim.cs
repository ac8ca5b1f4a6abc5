/*
 * Plays rukiGun2shot once each time go_anim is set to 1, then clears the flag.
 */
using System;
using UnityEngine;

[System.Serializable]
public class weapon2_anim : MonoBehaviour
{
	public int go_anim = 0;
	public int rel = 0;
	public int speed_down = 0;

	void  Start ()
	{
	}

	void  Update ()
	{	
		if (go_anim==1) {
			animation.Play("rukiGun2shot");
			go_anim = 0;
		}
		// A nonzero rel climbs by one each frame and wraps to 0 at 20; zero stays zero.
		if (rel>0) rel++;
		if (rel==20) rel = 0;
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
