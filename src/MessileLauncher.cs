using System;
using UnityEngine;

/// <summary>
/// The launcher in the player's hands: mouse button 0 fires a rocket and button 1 a plasma bolt,
/// each while its ammo lasts and for 10 of it, and each shot starts the weapon's shot animation.
/// </summary>
[System.Serializable]
public class MessileLauncher : MonoBehaviour
{
	public GameObject rocket;
	public GameObject plazm;
	public GameObject weapon;
	public int  rocket_ammo = 100;
	public int  plazm_ammo = 100;
	public float speed = 30;

	void  Update ()
	{
		if (Input.GetMouseButtonDown(0) && rocket_ammo>0) {
			shot(rocket);
			rocket_ammo = rocket_ammo-10;
		}
		if (Input.GetMouseButtonDown(1) && plazm_ammo>0) {
			shot(plazm);
			plazm_ammo = plazm_ammo-10;
		}
	}

	void  shot ( GameObject bullet )
	{
		GameObject inst_bullet = (GameObject)Instantiate( bullet, transform.position, transform.rotation);
		((Rigidbody)inst_bullet.GetComponent(typeof(Rigidbody))).velocity = transform.forward * speed;
		// Whichever weapon is in hand plays its shot.
		weapon_anim w1 = (weapon_anim)weapon.GetComponent("weapon_anim");
		if (w1 != null) w1.go_anim = 1;
		weapon2_anim w2 = (weapon2_anim)weapon.GetComponent("weapon2_anim");
		if (w2 != null) w2.go_anim = 1;
		weapon3_anim w3 = (weapon3_anim)weapon.GetComponent("weapon3_anim");
		if (w3 != null) w3.go_anim = 1;
	}
}
