/*
 * Runs a boss room. Start places one object named boss at the controller's position, and Update
 * then spawns three zombie types at random room4 points. Each type spawns after more than 500
 * frames, only while its quota is unmet and while fewer than lim objects with its tag exist in the
 * scene. When every quota is met and no zombie-tagged object or boss remains, the controller opens
 * wall4 and wall5 and destroys itself.
 */
using UnityEngine;
using System;

#pragma warning disable 0219
#pragma warning disable 0414

[Serializable]
public class room4_controller1 : MonoBehaviour {
	public GameObject obj_boss;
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
	public int need_enemy1;
	public int need_enemy2;
	public int need_enemy3;
	public int now_enemy1;
	public int now_enemy2;
	public int now_enemy3;
	/// <summary>
	/// Cap on live objects per tag; for example, with lim 5 and five zombie1 alive, the next
	/// zombie1 waits until one is gone.
	/// </summary>
	public int lim;
	private Vector3 my_pos;
	public room4_controller1 () {
		// Only need_enemy1 gets a default quota; the other types spawn only if their quotas are
		// set in the inspector.
		need_enemy1 = 10;
		lim = 5;
	}
	public void Start () {
		// The end check finds the boss by this name, so the walls stay shut while any object named
		// boss exists.
		var my_cur_boss1 = (GameObject)Instantiate (obj_boss, transform.position, transform.rotation);
		my_cur_boss1.name = "boss"; 
	}
	
	public void Update () {
		rel++;
		// The test is > 500, so a timer held back by the cap keeps counting and fires on the first
		// frame the cap allows; total_enemy1 runs only when the first two tests pass.
		if ((rel > 500) && (now_enemy1 < need_enemy1) && (total_enemy1 () < lim)) {
			var my_cur_enemy1 = (GameObject)Instantiate (enemy1, random_pos (), transform.rotation);
			my_cur_enemy1.name = "zombie1";
			my_cur_enemy1.tag = "zombie1";
			now_enemy1++;
			rel = 0;
			// Logs each zombie1 spawn.
			print ("создался");
		}
		rel2++;
		if ((rel2 > 500) && (now_enemy2 < need_enemy2) && (total_enemy2 () < lim)) {
			var my_cur_enemy2 = (GameObject)Instantiate (enemy2, random_pos (), transform.rotation);
			my_cur_enemy2.name = "zombie2";
			my_cur_enemy2.tag = "zombie2";
			now_enemy2++;
			rel2 = 0;
		}
		rel3++;
		if ((rel3 > 500) && (now_enemy3 < need_enemy3) && (total_enemy3 () < lim)) {
			var my_cur_enemy3 = (GameObject)Instantiate (enemy3, random_pos (), transform.rotation);
			my_cur_enemy3.name = "zombie3";
			my_cur_enemy3.tag = "zombie3";
			now_enemy3++;
			rel3 = 0;
		}
		// Like the spawn cap, this counts tagged objects across the whole scene.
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
			// Counts the zombie-tagged objects and the boss, which Start named "boss".
			if (GameObject.Find ("boss") != null) kill++;
			// wall4 and wall5 must exist and carry wall components.
			if (kill == 0) {
				print ("ALL_KILLED");    
				((wall)GameObject.Find ("wall4").GetComponent ("wall")).open = 1;
				((wall)GameObject.Find ("wall5").GetComponent ("wall")).open = 1;
				// Removing the controller stops spawning and the end check.
				Destroy (gameObject);
			}
		}
	}
    
	public Vector3 random_pos () {
		// Random.value lies in [0,1], so 0.3 gives ceil(1.2) = 2, room4_point2; a value of exactly
		// 0 matches no case and gives the zero vector.
		float temp = Mathf.Ceil (UnityEngine.Random.value * 4);
		GameObject my_point1 = GameObject.Find ("room4_point1");
		GameObject my_point2 = GameObject.Find ("room4_point2");
		GameObject my_point3 = GameObject.Find ("room4_point3");
		GameObject my_point4 = GameObject.Find ("room4_point4");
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
    
	/// <summary>
	/// Counts zombie1 objects in the scene and stores the found array in all_enemy1.
	/// </summary>
	public int total_enemy1 () {
		int tmp = 0;
		all_enemy1 = GameObject.FindGameObjectsWithTag ("zombie1");
		foreach (GameObject tmp_all1 in all_enemy1) {
			tmp++;
		}
		return tmp;
	}
	
	/// <summary>
	/// Same count for zombie2, stored in all_enemy2.
	/// </summary>
	public int total_enemy2 () {
		int tmp = 0;
		all_enemy2 = GameObject.FindGameObjectsWithTag ("zombie2");
		foreach (GameObject tmp_all2 in all_enemy2) {
			tmp++;
		}
		return tmp;
	}
	
	/// <summary>
	/// Same count for zombie3, stored in all_enemy3.
	/// </summary>
	public int total_enemy3 () {
		int tmp = 0;
		all_enemy3 = GameObject.FindGameObjectsWithTag ("zombie3");
		foreach (GameObject tmp_all3 in all_enemy3) {
			tmp++;
		}
		return tmp;
	}
	
	public void Main () {
	}
}
