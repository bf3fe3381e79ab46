using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PrecisionTargetScript : MonoBehaviour {

	float leftX, rightX, moveSpeed;

	/// <summary>
	/// The sweep runs from minus twice to plus twice the local x scale, e.g. scale 3 gives -6 to 6.
	/// The speed is half the right bound a second; each frame steps by it times that frame's delta.
	/// </summary>
	public void CalculateBounds () {
		rightX = transform.localScale.x * 2;
		leftX = -rightX;
		moveSpeed = rightX / 2;
		StartCoroutine(MoveTargetToLeft());
	}

	/// <summary>
	/// Each leg starts the other when it reaches its end, so the sweep never stops on its own.
	/// </summary>
	IEnumerator MoveTargetToLeft () {
		while (transform.position.x > leftX) {
			transform.position = Vector3.MoveTowards(transform.position, new Vector3(leftX, transform.position.y, 1), moveSpeed * Time.deltaTime);
			yield return null;
		}
		StartCoroutine(MoveTargetToRight());
	}

	IEnumerator MoveTargetToRight () {
		while (transform.position.x < rightX) {
			transform.position = Vector3.MoveTowards(transform.position, new Vector3(rightX, transform.position.y, 1), moveSpeed * Time.deltaTime);
			yield return null;
		}
		StartCoroutine(MoveTargetToLeft());
	}
}
