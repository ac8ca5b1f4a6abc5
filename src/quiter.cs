using UnityEngine;
using System;
using System.Collections;

#pragma warning disable 0219
#pragma warning disable 0414

/// <summary>
/// Escape pauses, Space resumes.
/// </summary>
[Serializable]
public class quiter : MonoBehaviour {
	public quiter () {
	}

	public void  Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Time.timeScale = 0;
			// Zeroing the physics step stops FixedUpdate-driven motion along with the time scale.
			Time.fixedDeltaTime = 0;
		}
		if (Input.GetKeyDown(KeyCode.Space)) {
			Time.timeScale = 1;
			// Restores Unity's default 0.02 s physics step.
			Time.fixedDeltaTime = 0.02f;
			
		}
	}

	public System.Collections.IEnumerator PauseWaitResume (float pauseDelay) {
		Time.timeScale = 0.0000001f;
		// The wait uses scaled time. At scale 1e-7, pauseDelay × 1e-7 scaled seconds take
		// pauseDelay real seconds. Then the scale is set back to 1, as Space does.
		yield return new WaitForSeconds(pauseDelay * Time.timeScale);
		Time.timeScale = 1;
	}

	public void Main () {
	}
}
