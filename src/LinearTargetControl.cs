using UnityEngine;
using System.Collections;

public class LinearTargetControl : MonoBehaviour {
	public GameObject[] targets;

	Vector2 moveToPos;

	int targetControl = 0;
	int targetsLength;
	[Range(1, 10)]public float targetMoveSpeed = 3;
	[Range(1, 10)]public float spawnTime = 3;

	void OnEnable(){
		// The first child marks the end point that every target slides toward.
		moveToPos = transform.GetChild (0).position; // gets the position of the first child
		targetsLength = targets.Length;
	}
	public void SpawnTargets(){
		StartCoroutine (_SpawnTargets ());
	}
	// This function will spawn the targets every spawnTime(user) in seconds
	IEnumerator _SpawnTargets(){
		while (true) {
			// Targets cycle round-robin, so a target still on the range is pulled back to the
			// start once its turn returns; turned off first, it stops moving and comes back whole.
			targets [targetControl].SetActive (false);
			targets [targetControl].SetActive (true);
			targets [targetControl].transform.position = transform.position;
			targets [targetControl].GetComponent<LinearTarget> ().Move (moveToPos, targetMoveSpeed);
			targetControl++;

			if (targetControl == targetsLength) {
				targetControl = 0;
			}
			// The loop never ends, so calling SpawnTargets twice runs two spawners over the same
			// pool.
			yield return new WaitForSeconds (spawnTime); // wait for spawnTime(user) before spawning again.
		}
	}
}
