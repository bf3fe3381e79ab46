using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RotatingTargetScript : MonoBehaviour {

	int HP;
	int value;
	float randomTimeBeforeDeactivation;
	GameObject particles;

	/// <summary>
	/// Runs on every reactivation, so health, colour, scale and the lifetime are rerolled each
	/// time. Range(1, 4) on ints yields 1 to 3.
	/// </summary>
	void OnEnable () {
		randomTimeBeforeDeactivation = Random.Range(4f, 7f);
		HP = Random.Range(1, 4); // Generate random HP between 1 and 3
		// Set Color and Scale
		if (HP == 1)
		{
			GetComponent<SpriteRenderer>().color = Color.yellow;
			transform.localScale = new Vector2(1.4f, 1.4f);
		}
		else if (HP == 2)
		{
			GetComponent<SpriteRenderer>().color = Color.magenta;
			transform.localScale = new Vector2(1.2f, 1.2f);

		}
		else {
			GetComponent<SpriteRenderer>().color = Color.red;
			transform.localScale = new Vector2(1f, 1f);
		}
		
		// Score equals the starting health, kept because HP falls with hits.
		value = HP;

		// Remove Childen
		for (int i = 0; i < transform.childCount; i++) {
			Destroy(transform.GetChild(i).gameObject);
		}

		StartCoroutine("RandomDeactivation"); // Start Coroutine that deactivates it after a random time
	}

	// Called each time that players hit the target
	void ReduceHP () {
		HP--;
		if (HP == 2) {
			GetComponent<SpriteRenderer>().color = Color.magenta;
		} else if (HP == 1) {
			GetComponent<SpriteRenderer>().color = Color.yellow;
		} else if (HP == 0) {
			LevelManagerScript.Instance.ChangeComboAndScore(1, value);
			particles = Instantiate(LevelManagerScript.Instance.particles, transform.position, Quaternion.identity);
			Destroy(particles, 1.2f);
			LevelManagerScript.Instance.GetComponent<RotatingTargetManager>().activeTargets--;
			// The parent holds the Animator and is what gets deactivated.
			transform.parent.GetComponent<Animator>().Play("GoDown", 0, 0f);
			// The kill ends the random timer, so its drop does not follow and count a second time.
			StopCoroutine("RandomDeactivation");
			StartCoroutine(DeactiateTarget());
		}
	}

	IEnumerator DeactiateTarget () {
		// Wait until the animator finish to move the target, then deactivate it
		yield return new WaitForSeconds(0.75f);
		StopCoroutine("RandomDeactivation");
		transform.parent.gameObject.SetActive(false);
	}

	IEnumerator RandomDeactivation () {
		yield return new WaitForSeconds(randomTimeBeforeDeactivation);
		transform.parent.GetComponent<Animator>().Play("GoDown", 0, 0f);
		LevelManagerScript.Instance.GetComponent<RotatingTargetManager>().activeTargets--;
		StopCoroutine(DeactiateTarget());
		StartCoroutine(DeactiateTarget());
	}
}
