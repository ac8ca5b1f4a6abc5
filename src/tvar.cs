/*
 * Handles the player's collisions with named objects. Ammo pickups add to the MessileLauncher on
 * the object tagged launcher. Trigger objects close a wall, enable a room controller and are
 * destroyed.
 */
using System;
using UnityEngine;

[System.Serializable]
public class tvar : MonoBehaviour
{
	public GameObject cam;
	public GameObject sound;

	void  Start ()
	{
		// Start must have run, so cam is set, before any collision uses it.
		cam = GameObject.FindGameObjectWithTag("launcher");
	}

	public void  Update ()
	{
	}

	public void  OnCollisionEnter ( Collision collision  )
	{
		ContactPoint contact = collision.contacts[0];
		// Picked up only while ammo is under 100; adds 30 and clamps, so 80 becomes 110 and then
		// 100.
		if (collision.gameObject.name==("rocket_item1")&&((MessileLauncher)cam.GetComponent("MessileLauncher")).rocket_ammo<100) {
			Instantiate( sound, transform.position, transform.rotation);
			Destroy(collision.gameObject);
			((MessileLauncher)cam.GetComponent("MessileLauncher")).rocket_ammo += 30;
			if (((MessileLauncher)cam.GetComponent("MessileLauncher")).rocket_ammo>100) 
			((MessileLauncher)cam.GetComponent("MessileLauncher")).rocket_ammo = 100;
		}
		// The same rule for plasma ammo.
		if (collision.gameObject.name==("plazm_item1")&&((MessileLauncher)cam.GetComponent("MessileLauncher")).plazm_ammo<100) {
			Instantiate( sound, transform.position, transform.rotation);
			Destroy(collision.gameObject);
			((MessileLauncher)cam.GetComponent("MessileLauncher")).plazm_ammo += 30;
			if (((MessileLauncher)cam.GetComponent("MessileLauncher")).plazm_ammo>100) 
			((MessileLauncher)cam.GetComponent("MessileLauncher")).plazm_ammo = 100;
		}
		// Sets open to 0 on wall2 and enables room2_controller1; destroying the trigger keeps this
		// from running twice.
		if (collision.gameObject.name==("wall2_closer")) {
			print ("наступил");
			
			GameObject wall = GameObject.Find("wall2");
			((wall)wall.GetComponent("wall")).open=0;
			((room2_controller1)GameObject.Find("room2_controller").GetComponent("room2_controller1")).enabled=true;
			Destroy(collision.gameObject);
		}
		if (collision.gameObject.name==("wall3_closer")) {
			print ("наступил");
			
			GameObject wall = GameObject.Find("wall3");
			((wall)wall.GetComponent("wall")).open=0;
			((room3_controller1)GameObject.Find("room3_controller").GetComponent("room3_controller1")).enabled=true;
			Destroy(collision.gameObject);
		}
		// The arena trigger does the same with wall5 and room4_controller1.
		if (collision.gameObject.name==("arena_closed")) {
			print ("наступил");
			
			GameObject wall = GameObject.Find("wall5");
			((wall)wall.GetComponent("wall")).open=0;
			((room4_controller1)GameObject.Find("room4_controller").GetComponent("room4_controller1")).enabled=true;
			Destroy(collision.gameObject);
			
		}
		
		
		
	}

	public void Main()
	{
	}
}
