/*
 * Paces spawns by counting frames, with a separate counter for each enemy type that must equal 250
 * or 500 and is reset only when that type spawns. Each spawn gets the name and tag of its type,
 * and the end check counts every object with those tags in the whole scene, not only the ones in
 * this room. When all three quotas are met and no tagged object is left, the controller opens its
 * walls and destroys itself, so the check stops.
 */
using UnityEngine;
using System;

#pragma warning disable 0219
#pragma warning disable 0414

/// <summary>
/// Spawns up to need_enemy* of three enemy types at random room points and opens its walls (wall4
/// and wall5) once all spawned enemies are dead.
/// </summary>
[Serializable]
public class room3_controller1 : MonoBehaviour {
	/// <summary>
	/// Frame counters for the three spawn timers; each returns to 0 only when its type spawns.
	/// </summary>
	private int rel = 0;
	private int rel2 = 0;
	private int rel3 = 0;
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	public GameObject[] all_enemy1;
	public GameObject[] all_enemy2;
	public GameObject[] all_enemy3;
	public GameObject cur_enemy1;
	public GameObject cur_enemy2;
	public GameObject cur_enemy3;
	/// <summary>
	/// Per-type quotas; only need_enemy1 gets a default of 10, so types 2 and 3 spawn only if they
	/// are set in the inspector.
	/// </summary>
	public int need_enemy1;
	public int need_enemy2;
	public int need_enemy3;
	/// <summary>
	/// Spawn counts; they only grow, so a type stops spawning once its count equals its quota.
	/// </summary>
	public int now_enemy1;
	public int now_enemy2;
	public int now_enemy3;
	private Vector3 my_pos;
	/// <summary>
	/// Prefix for the spawn point names; random_pos appends 1 to 4 to it.
	/// </summary>
	public string points = "room3_point";
	public string[] walls = { "wall4", "wall5" };
	public room3_controller1 () {
		need_enemy1 = 10;
	}
	public void Update () {
		rel++;
		// With the default quota of 10, zombie1 spawns once every 250 frames, so the last one
		// appears after 2500 frames.
		if ((rel == 250) && (now_enemy1 < need_enemy1)) {
			var my_cur_enemy1 = (GameObject)Instantiate (enemy1, random_pos (), transform.rotation);
			my_cur_enemy1.name = "zombie1";
			my_cur_enemy1.gameObject.tag = "zombie1";
			now_enemy1++;
			rel = 0;
		}
		rel2++;
		if ((rel2 == 500) && (now_enemy2 < need_enemy2)) {
			var my_cur_enemy2 = (GameObject)Instantiate (enemy2, random_pos (), transform.rotation);
			my_cur_enemy2.name = "zombie2";
			my_cur_enemy2.tag = "zombie2";
			now_enemy2++;
			rel2 = 0;
		}
		rel3++;
		if ((rel3 == 500) && (now_enemy3 < need_enemy3)) {
			var my_cur_enemy3 = (GameObject)Instantiate (enemy3, random_pos (), transform.rotation);
			my_cur_enemy3.name = "zombie3";
			my_cur_enemy3.tag = "zombie3";
			now_enemy3++;
			rel3 = 0;
		}
		// Once all quotas are met, this scan runs every frame until no tagged object remains.
		if (need_enemy1 == now_enemy1 && need_enemy2 == now_enemy2 && need_enemy3 == now_enemy3) {
			int kill = 0;
			all_enemy1 = GameObject.FindGameObjectsWithTag ("zombie1");
			foreach (GameObject tmp_all1 in all_enemy1) {
				kill++;
			}
			all_enemy2 = GameObject.FindGameObjectsWithTag ("zombie2");
			foreach (GameObject tmp_all2 in all_enemy2) {
				kill++;
			}
			all_enemy3 = GameObject.FindGameObjectsWithTag ("zombie3");
			foreach (GameObject tmp_all3 in all_enemy3) {
				kill++;
			}
			if (kill == 0) {
				print ("ALL_KILLED");    
				// Each name in walls must match an object that carries a wall component.
				foreach (string my_wall in walls)
					((wall)GameObject.Find (my_wall).GetComponent ("wall")).open = 1;
				// Destroying the controller ends both spawning and the end check.
				Destroy (gameObject);
			}
		}
	}
	
	public Vector3 random_pos () {
		// Random.value lies in [0,1], so temp is usually 1 to 4, for example 0.6 gives ceil(2.4) =
		// 3; a value of exactly 0 gives 0, which no case matches, and the method returns the zero
		// vector.
		float temp = Mathf.Ceil (UnityEngine.Random.value * 4);
		// All four points are looked up on every call, and a missing one throws only when it is
		// picked.
		GameObject my_point1 = GameObject.Find (points + "1");
		GameObject my_point2 = GameObject.Find (points + "2");
		GameObject my_point3 = GameObject.Find (points + "3");
		GameObject my_point4 = GameObject.Find (points + "4");
		switch ((int)temp)
        {
		case 1:
			return my_point1.transform.position;
		case 2:
			return my_point2.transform.position;
		case 3:
			return my_point3.transform.position;
		case 4:
			return my_point4.transform.position;
        }
		return new Vector3();
	}
	
	public void Main () {
	}
}
