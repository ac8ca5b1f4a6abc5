using System;
using UnityEngine;

/// <summary>
/// Enemy: rockets and plasma bolts lower hp, at hp 0 or below it is gone, and each touch costs the
/// player 10 hp. zombie2_ai, zombie3_ai and boss_ai are the same enemy.
/// </summary>
[System.Serializable]
public class zombie_test : MonoBehaviour
{
	public int  hp = 100;
	// Set by a rocket that hits this enemy.
	public int  phis = 0;

	void  Update ()
	{
		if (hp<=0) Destroy(gameObject);
	}

	void  OnCollisionEnter ( Collision collision  )
	{
		if (collision.gameObject.tag==("Player"))
		((game_gui)collision.gameObject.GetComponent("game_gui")).hp -= 10;
	}
}
