using UnityEngine;
using System;

/// <summary>
/// Room 2's controller: room3_controller1 with room 2's points, opening wall3, the door into room 3,
/// once all its enemies are dead.
/// </summary>
[Serializable]
public class room2_controller1 : room3_controller1 {
	public room2_controller1 () {
		points = "room2_point";
		walls = new string[] { "wall3" };
	}
}
