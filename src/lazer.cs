/*
 * Drives a laser shot. Start finds the main camera and spawns a sound object, and Update leaves
 * smoke every third frame. The first collision spawns an explosion turned to the contact normal,
 * subtracts hit points from a target known by its exact object name, and destroys the shot.
 */
using System;
using UnityEngine;

[System.Serializable]
public class lazer : MonoBehaviour
{
	public GameObject explosion;
	public GameObject smoke;
	public int  rel = 0;
	public GameObject cam;
	public Vector3 dir;
	public int destr = 0;
	public GameObject sound;

	void  Update ()
	{
		rel++;
		// rel counts 1, 2, 3 and wraps to 0, so smoke appears every third frame.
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
		// Rotates the explosion's up axis onto the surface normal at the first contact.
		Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
		Rigidbody rb = (Rigidbody)(GetComponent(typeof(Rigidbody)));
		rb.velocity = dir;
		Instantiate( explosion, contact.point, rotation);
		// Zombies lose 50 hp and the boss 40; any other name takes no damage.
		if (collision.gameObject.name==("zombie1"))
		{
		zombie_test zom1 = (zombie_test)collision.gameObject.GetComponent("zombie_test");
      	zom1.hp = zom1.hp-50;
		}
		if (collision.gameObject.name==("zombie2"))
		{
		zombie2_ai zom2 = (zombie2_ai)collision.gameObject.GetComponent("zombie2_ai");
      	zom2.hp = zom2.hp-50;
		}
		if (collision.gameObject.name==("zombie3"))
		{
		zombie3_ai zom3 = (zombie3_ai)collision.gameObject.GetComponent("zombie3_ai");
      	zom3.hp = zom3.hp-50;
		}
		if (collision.gameObject.name==("boss"))
		{
		boss_ai bos = (boss_ai)collision.gameObject.GetComponent("boss_ai");
      	bos.hp = bos.hp-40;
		}
		Destroy(gameObject);
	}

	public void Main()
	{
	}
}
