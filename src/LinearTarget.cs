using UnityEngine;
using System.Collections;

/// <summary>
/// Targets are pooled and reused, so OnEnable rerolls HP, colour and scale on every respawn rather
/// than once.
/// </summary>
public class LinearTarget : MonoBehaviour {
	int HP; // Hit Points
	int value;
	GameObject particles;

	void OnEnable(){
		// The int overload of Random.Range excludes the upper bound, so HP is 1, 2 or 3.
		HP = Random.Range(1, 4);
		if (HP == 1) {
			GetComponent<SpriteRenderer> ().color = Color.yellow; // Yellow display
			transform.localScale = new Vector2 (3, 3); // Scale of 3
		} else if (HP == 2) {
			GetComponent<SpriteRenderer> ().color = Color.magenta; // Purple display
			transform.localScale = new Vector2 (2, 2); // Scale of 2
		} else {
			GetComponent<SpriteRenderer> ().color = Color.red; // Red display
			transform.localScale = new Vector2 (1.5f, 1.5f); // Scale of 1.5
		}

		// Score value is fixed at spawn HP, so a three-hit target is worth 3 even after it has
		// been damaged.
		value = HP;

		// Destroy any child objects
		for (int i = 0; i < transform.childCount; i++) {
			Destroy (transform.GetChild (i).gameObject);
		}
	}
	/// <summary>
	/// Each call removes one HP; only the call that reaches zero scores and hides the target.
	/// </summary>
	void ReduceHP(){
		HP--;

		// Changes color based on remaining HP
		if (HP == 2) {
			GetComponent<SpriteRenderer> ().color = Color.magenta;
		} else if (HP == 1) {
			GetComponent<SpriteRenderer> ().color = Color.yellow;
		}

		// Disable the target once hit.
		else if (HP == 0) {
			// Deactivating also stops the running move coroutine on this object.
			gameObject.SetActive (false);
			LevelManagerScript.Instance.ChangeComboAndScore (1, value); // 1 means HIT
			// Start a particle that will destroy itself
			particles = Instantiate (LevelManagerScript.Instance.particles, transform.position, Quaternion.identity);
			Destroy (particles, 1.2f);
		}
	}
	public void Move(Vector2 pos, float speed){
		StartCoroutine (_Move (pos, speed));
	}
	IEnumerator _Move(Vector2 pos, float speed){
		// Exact float comparison ends only because MoveTowards lands exactly on the target once
		// within one step.
		while (transform.position.x != pos.x) {
			transform.position = Vector2.MoveTowards (transform.position, pos, speed * Time.deltaTime);
			yield return null;
		}
	}
}
