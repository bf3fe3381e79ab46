using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RotatingTargetManager : MonoBehaviour {

	public GameObject[] targets;
	int targetControl;
	[HideInInspector]
	public int activeTargets; // Zero the value when start level
	int targetsLength;

	[Range(1, 5)]
	public int maxTargets;
	// Delay for accumulate more active targets
	public float spawnTime = 2f;

	/// <summary>
	/// Resets the count and starts the spawn loop; call once per level start.
	/// </summary>
	public void GenerateTargets () {
		activeTargets = 0;
		targetsLength = targets.Length;
		StartCoroutine(_GenerateTargets());
	}

	/// <summary>
	/// A new target is added while fewer than maxTargets are counted. Picking an already active
	/// target hands over to ActivateTarget, which restarts this loop after a delay.
	/// </summary>
	IEnumerator _GenerateTargets () {
		while (true) {
			if (activeTargets < maxTargets) {
				activeTargets++;
				targetControl = Random.Range(0, targetsLength);
				if (targets[targetControl].activeSelf) {
					yield return new WaitForSeconds(0.5f);
					StartCoroutine(ActivateTarget());
					yield break;
				}
				targets[targetControl].SetActive(true);
			}
			yield return new WaitForSeconds(spawnTime);
		}
	}

	/// <summary>
	/// The count raised for the failed pick stands for this second pick, and is taken back when it
	/// lands on an active target too.
	/// </summary>
	IEnumerator ActivateTarget () {
		targetControl = Random.Range(0, targetsLength);
		if (!targets[targetControl].activeSelf) {
			targets[targetControl].SetActive(true);
		} else {
			activeTargets--;
		}
		yield return new WaitForSeconds(spawnTime);
		StartCoroutine(_GenerateTargets());
	}
}
