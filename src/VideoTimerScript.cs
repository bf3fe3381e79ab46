/*
 * Runs a five-second countdown each time the object is enabled, draining a fill from green to red
 * and showing whole seconds, then calls LevelManagerScript.Instance.SkipWatchingVideo.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class VideoTimerScript : MonoBehaviour
{
	[Header("VideoTimer")]

	public Text videoTimerDisplay;
	public Image videoTimerFill;

	void OnEnable ()
	{
		videoTimerFill.fillAmount = 1f;
		videoTimerDisplay.text = "5";
		StartVideoTimer ();
	}

	public void StartVideoTimer ()
	{
		StartCoroutine(VideoTimer());
	}

	/// <summary>
	/// After a one-second pause, each frame sets fill to time / 5; with 2.4 s left, fill is 0.48
	/// and the text reads 2.
	/// </summary>
	IEnumerator VideoTimer ()
	{
		float time = 5f;

		yield return new WaitForSeconds (1f);

		while (time > 0)
		{
			videoTimerFill.fillAmount = time / 5f;
			videoTimerFill.color = Color.Lerp (Color.red, Color.green, videoTimerFill.fillAmount);
			videoTimerDisplay.text = Mathf.RoundToInt(time).ToString ();
			time -= Time.deltaTime;

			yield return null;
		}

		LevelManagerScript.Instance.SkipWatchingVideo ();
	}

	void OnDisable ()
	{
		StopAllCoroutines ();
	}
}
