using UnityEngine;
using UnityEngine.UI;

public class NotificationMenuScript : MonoBehaviour {
	public Text levelID;
	public Text weaponName;
	public Text ammoDisplay;
	public Text distanceDisplay;
	public Text reqScoreDisplay;
	public Text timeDisplay;
	public Color defaultColor;

	void OnEnable(){
		// Initialize texts to display selected mission
		levelID.text = "Level " + (LevelManagerScript.Instance.precisionLevelID + 1).ToString();
		weaponName.text = string.Empty;
		ammoDisplay.text = LevelManagerScript.Instance.levels [LevelManagerScript.Instance.precisionLevelID].numberOfAmmo.ToString();
		distanceDisplay.text = LevelManagerScript.Instance.levels [LevelManagerScript.Instance.precisionLevelID].targetDistance.ToString() + "M";
		reqScoreDisplay.text = LevelManagerScript.Instance.levels [LevelManagerScript.Instance.precisionLevelID].reqScore.ToString() + " pts";

		// If there is no time to show, rotate the text to show the default symbol for infinity symbol
		if (LevelManagerScript.Instance.levels [LevelManagerScript.Instance.precisionLevelID].time == 0) {
			timeDisplay.rectTransform.eulerAngles = new Vector3 (0, 0, 90);
			// An "8" rotated 90 degrees is drawn as the infinity symbol for untimed levels.
			timeDisplay.text = "8";
			timeDisplay.color = defaultColor;
		} else {
			// The round's bonus (LevelManagerScript.SelectWeapon), from the level's ammo: weapon 14
			// with more than 6 bullets adds 4 seconds; weapon 2 with more than 4, and weapons 10 and
			// 18 with more than 5, add 2. For example, a 30 second level with weapon 14 and 7 bullets
			// shows "34 S".
			int exclusiveBonusTime = 0;
			int ammo = LevelManagerScript.Instance.levels [LevelManagerScript.Instance.precisionLevelID].numberOfAmmo;
			int weapon = LevelManagerScript.Instance.selectedWeapon;
			// The rotation is reset because a previous untimed level may have left the text
			// turned.
			timeDisplay.rectTransform.eulerAngles = new Vector3 (0, 0, 0);
			if (weapon == 14 && ammo > 6) {
				exclusiveBonusTime = 4;
			} else if ((weapon == 2 && ammo > 4) || ((weapon == 10 || weapon == 18) && ammo > 5)) {
				exclusiveBonusTime = 2;
			}
			timeDisplay.text = (LevelManagerScript.Instance.levels [LevelManagerScript.Instance.precisionLevelID].time + exclusiveBonusTime).ToString () + " S";
			timeDisplay.color = Color.red;
		}
	}
}
