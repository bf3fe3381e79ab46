/*
 * Makes sure a GameModeSelection object exists, then loads level data and opens scene 1. Online,
 * local XML is parsed first, a download starts, and a timer opens scene 1 after about five
 * seconds, stopping the download if it is still running.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class LevelAsyncLoading : MonoBehaviour {

	public GameObject GameModeSelectionObject;
	private float waitTime = 0f;


	private void OnEnable(){
		if (FindObjectOfType<GameModeSelection> () == null) {
			GameObject tempGO = Instantiate (GameModeSelectionObject);
			tempGO.name = "GameModeSelection";
		}
		
	}

	public void Start(){
		if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork) {
			GameModeSelection.ParseLocalXML ();
			StartCoroutine (Wait5SecondsForXML ());
			StartCoroutine ("DownloadXML");
		} else {
			GameModeSelection.ParseLocalXML ();
			SceneManager.LoadScene (1);
		}

	}
	IEnumerator DownloadXML()	{
		string xmlUrl = "https://ia601506.us.archive.org/25/items/LevelInfo50LVLSWithHardMode/Levelinfo50lvlsWithhardmode.xml";
		WWW wwwXML = new WWW (xmlUrl);
		yield return wwwXML;
		// Success caches the text under "levelsxml" and parses it; failure falls back to the local
		// XML.
		if (wwwXML.error == null){
			PlayerPrefs.SetString("levelsxml", wwwXML.text);
			GameModeSelection.ParseWebXML();
		}
		else GameModeSelection.ParseLocalXML();
		PlayerPrefs.Save();
	}
	IEnumerator Wait5SecondsForXML()
	{   
		while (waitTime < 5f) {
			waitTime = waitTime + 1f;
			yield return new WaitForSeconds (1);
		}
		// Stopping by name works because DownloadXML was started by its string name; a download
		// that finishes early still waits out the timer.
		StopCoroutine ("DownloadXML");
		SceneManager.LoadScene (1);
	}

}
