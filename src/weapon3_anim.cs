/*
 * Removes the object named temple at start and plays rukiGun3shot at double speed whenever go_anim
 * is 1.
 */
using System;
using UnityEngine;

[System.Serializable]
public class weapon3_anim : MonoBehaviour
{
	public int go_anim = 0;
	public int rel = 0;
	public int speed_down = 0;

	void  Start ()
	{
		Destroy( GameObject.Find("temple") );
	}

	void  Update ()
	{	
		if (go_anim==1) {
			// Every state is set to speed 2 before the shot plays.
			anim_speed(2);
			animation.Play("rukiGun3shot");
			go_anim = 0;
		}
		// A nonzero rel counts to 20 and then returns to 0.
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
