/*
 * Sets a wall's rigidbody velocity each frame: while open is 1 it rises at 5 units per second for
 * 30 frames and then stops; otherwise it sinks at 3 units per second and my_y counts back down to
 * 0.
 */
using UnityEngine;
using System;

#pragma warning disable 0219
#pragma warning disable 0414

[Serializable]
public class wall : MonoBehaviour {

	public int my_y = 0;
	public int open = 0;

	public wall () {
	}

	public void  Update () {

		rigidbody.velocity = new Vector3(0, 0, 0);
		if (Input.GetKeyDown(KeyCode.Alpha0)) {
		}
		if (Input.GetKeyDown(KeyCode.Alpha1)) {
		}
		if (open == 1)
			if (my_y < 30) {
				rigidbody.velocity = new Vector3(0, 5, 0);
				// my_y counts frames, so the height of the rise depends on the frame rate.
				my_y = my_y + 1;
			}
			else rigidbody.velocity = new Vector3(0, 0, 0);
		else {
			if (my_y > 0) my_y = my_y - 1;
			rigidbody.velocity = new Vector3(0, -3, 0);
		}
	}

	public void Main () {
	}
}
