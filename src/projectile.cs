/*
 * Drives a rocket that works like the laser shot but hits harder. Start finds the main camera and
 * spawns a sound, and Update leaves smoke every third frame. A collision spawns an explosion,
 * subtracts 200 hp from a zombie named exactly zombie1, zombie2 or zombie3 and sets its phis flag,
 * subtracts 100 from the boss, and destroys the rocket.
 */
using System;
using UnityEngine;

[System.Serializable]
public class projectile : MonoBehaviour
{
	public GameObject explosion;
	public GameObject smoke;
	public int  rel = 0;
	public GameObject cam;
	public Vector3 dir;
	public int destr = 0;
	public int phis = 0;
	public Rigidbody qw;
	public int one_exp = 0;
	public GameObject sound;
	void  Update ()
	{
		rel++;
		if (rel==3) {
			rel = 0;
			Instantiate( smoke, transform.position, transform.rotation);
		}
	}

	public void  Start ()
	{
		cam = GameObject.FindGameObjectWithTag("MainCamera");
		Instantiate( sound, transform.position, transform.rotation);
	}

	public void  OnCollisionEnter ( Collision collision  )
	{
		destr++;
		ContactPoint contact = collision.contacts[0];
		Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
		Rigidbody rb = (Rigidbody)(GetComponent(typeof(Rigidbody)));
		rb.velocity = dir;
		// one_exp reaches 1 only on the first collision, so only one explosion is spawned.
		one_exp++;
		if (one_exp==1)
		{
		Instantiate( explosion, contact.point, rotation);
		}
		if (collision.gameObject.name==("rocket_item1")) print("dfdfdfdfd");
		if (collision.gameObject.name==("zombie1"))
		{
		zombie_test zom1 = (zombie_test)collision.gameObject.GetComponent("zombie_test");
      	zom1.hp = zom1.hp-200;
		// phis on the zombie is raised, and qw keeps the rigidbody that was hit.
		zom1.phis=1;
		phis=1;
		qw = collision.rigidbody;
		}
		if (collision.gameObject.name==("zombie2"))
		{
		zombie2_ai zom2 = (zombie2_ai)collision.gameObject.GetComponent("zombie2_ai");
      	zom2.hp = zom2.hp-200;
		zom2.phis=1;
		phis=1;
		qw = collision.rigidbody;
		}
		if (collision.gameObject.name==("zombie3"))
		{
		zombie3_ai zom3 = (zombie3_ai)collision.gameObject.GetComponent("zombie3_ai");
      	zom3.hp = zom3.hp-200;
		zom3.phis=1;
		phis=1;
		qw = collision.rigidbody;
		}
		if (collision.gameObject.name==("boss"))
		{
		boss_ai bos = (boss_ai)collision.gameObject.GetComponent("boss_ai");
      	bos.hp = bos.hp-100;
		}
		Destroy(gameObject);
	}
	void FixedUpdate()
	{
		// The rocket's own phis lasts until the next fixed step.
		if (phis==1) phis=0;
	}

	public void Main()
	{
	}
}
