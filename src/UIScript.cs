/*
 * Drives the weapon-selection menu. It shows one weapon object at a time from the weapons array
 * and cycles through them, wrapping at either end. Using PlayerPrefs and
 * LevelManagerScript.Instance._pro, it decides whether the shown weapon can be played, must be
 * unlocked for free, or needs the pro version. The chosen index lives in a static field and is
 * stored as lastLookedWeapon, so Awake restores it on the next load. It also switches between
 * normal and hard mode, counts starts to decide when to show the rate menu, and opens rate, like,
 * share and video offers whose completion flags are kept in PlayerPrefs.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class UIScript : MonoBehaviour
{
	public GameObject unlockForFree;
	public GameObject[] backButtons;
	public GameObject[] weapons;
	public GameObject[] leaderboardButtons;
    public GameObject[] rateButtons;
	public GameObject prevButton, nextButton;
	/// <summary>
	/// Index into weapons of the weapon now shown. It is static, so every instance of this script
	/// shares it. Awake seeds it from the saved lastLookedWeapon, and the arrow methods keep it
	/// between 0 and weapons.Length - 1.
	/// </summary>
	private static int weaponID = 0;
    public Text weaponNameDisplay;
	public GameObject notifMenuAmmo, notifMenuDistance, notifmenuReqScore, notifMenuTime;
	/// <summary>
	/// Text per carousel index, shown in weaponNameDisplay and indexed with the same weaponID as
	/// weapons.
	/// </summary>
	private static string[] weaponDescription;
	private float xPos;
	public GameObject vibrateToggle, silencerToggle;
	public GameObject breathbar, distancesButton;
	public GameObject NormalButton, HardButton;
	public GameObject gameReqScore, gameTimer, gameLevelDisplay, gameTargetPreview, gameRafalFire, gameBulletsDisplay;
	int lastLookedWeapon;
	public GameObject goPro;
	public Color NonInteractableColor, TextNonInteractableColor;
	public GameObject freeOffers, offerVideo, offerLike, offerShare, offerRate;

	/// <summary>
	/// Maps a carousel index to the number used in the bestScoreGun and bestScoreGunHard keys, so
	/// the two orders can differ. Index 0 reads bestScoreGun1level0, and index 13 reads
	/// bestScoreGun0level0. It is indexed with weaponID, so it needs an entry for each weapon; it
	/// has 29.
	/// </summary>
	private readonly int[] levelManagerWeaponOrderOverride = new int[]
		{
			1,
			3,
			5,
			6,
			7,
			8,
			9,
			10,
			11,
			12,
			13,
			18,
			21,

			0,
			22,
			20,
			14,
			19,
			16,
			4,
			17,
			2,
			15,
			23,
			24,
			25,
			26,
			27,
			28
			};

	/// <summary>
	/// Repositions the in-game HUD elements for the screen shape each time the object is enabled,
	/// then reapplies the saved difficulty.
	/// </summary>
	void OnEnable ()
	{
		// The range 1.3–1.35 catches 4:3 screens (1.333), and the next branch catches 16:9
		// (1.777). Any other aspect gets the same positions as the 16:9 branch.
		if (Camera.main.aspect > 1.3f && Camera.main.aspect < 1.35f)
		{
			gameReqScore.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-326f, 188.18f);
			gameTimer.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (376.0483f, -229.5189f);
			gameTargetPreview.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-336.8f, 58.8f);
			gameLevelDisplay.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-335.299f, -127f);
			gameRafalFire.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-232.6f, 266.3f);
			gameBulletsDisplay.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-214f, 220.1f);
			// Only x moves; the breath bar keeps its current y.
			breathbar.GetComponent<RectTransform>().anchoredPosition = new Vector2(-411f, breathbar.GetComponent<RectTransform>().anchoredPosition.y);
			distancesButton.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (247f, 82f);
		} 
		else if (Camera.main.aspect > 1.76f && Camera.main.aspect < 1.78f) //SAMSUNG S5
		{
			gameReqScore.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-420f, 188.18f);
			gameTimer.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (283f, -229.5189f);
			gameTargetPreview.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-245f, 58.8f);
			gameLevelDisplay.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-245.6f, -127f);
			gameRafalFire.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-137.9f, 266.3f);
			gameBulletsDisplay.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-115.4f, 220.1f);
			breathbar.GetComponent<RectTransform>().anchoredPosition = new Vector2(-477f, breathbar.GetComponent<RectTransform>().anchoredPosition.y);
			distancesButton.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (180.2f, 112.8f);
		} 
		else
		{
			gameReqScore.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-420f, 188.18f);
			gameTimer.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (283f, -229.5189f);
			gameTargetPreview.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-245f, 58.8f);
			gameLevelDisplay.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-245.6f, -127f);
			gameRafalFire.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-137.9f, 266.3f);
			gameBulletsDisplay.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-115.4f, 220.1f);
			breathbar.GetComponent<RectTransform>().anchoredPosition = new Vector2(-477f, breathbar.GetComponent<RectTransform>().anchoredPosition.y);
			distancesButton.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (180.2f, 112.8f);
		}

		// GetInt returns 0 when the key was never set, so a first run starts in normal mode.
		// Either call writes the flag again, and the normal-mode call also calls ParseWebXML.
		if (PlayerPrefs.GetInt ("hardModeOn") == 0) {
			SetNormalMode ();
		} else {
			SetHardMode ();
		}
	}

	/// <summary>
	/// Counts app starts while the player has neither rated nor declined, and shows the rate menu
	/// on a start that reads a stored count of 3 or more. With no saved key the count reads 0, so
	/// the menu first shows on the fourth start: reads of 0, 1 and 2 store 1, 2 and 3, and the read
	/// of 3 shows it.
	/// </summary>
	void Start ()
	{
		if (PlayerPrefs.GetInt ("rated") == 0 && PlayerPrefs.GetInt ("dontRate") == 0) {
			int broj = PlayerPrefs.GetInt ("totalStarts");

			if (broj >= 3) {
				LevelManagerScript.Instance.rateMenu.SetActive (true);
				broj = -1; // stored as 0 below: counting starts again
			} else {
				LevelManagerScript.Instance.rateMenu.SetActive (false);
			}

			broj++;
			PlayerPrefs.SetInt ("totalStarts", broj);
			PlayerPrefs.Save ();

		} else {
			LevelManagerScript.Instance.rateMenu.SetActive (false);
		}

	}

	/// <summary>
	/// Builds the description table, hides every weapon but the saved one and sets its lock state.
	/// Awake runs before OnEnable and Start, so weaponID is set before they run.
	/// </summary>
	void Awake ()
	{
		weaponDescription = new string[weapons.Length + 1];
		weaponDescription [0] = " \nMAGAZINE SIZE: 12 \nMODES: Semi-automatic \nCARTRIDGE: 9×21mm";
		weaponDescription [1] = " \nMAGAZINE SIZE: 30 \nMODES: Semi & Full Auto" + "\n" + "CARTRIDGE:  5.56x45mm";
		weaponDescription [2] = " \nMAGAZINE SIZE: 20 \nAction: Single" + "\n" + "CARTRIDGE: 308 Winchester";
		weaponDescription [3] = " \nMAGAZINE SIZE: 12 \n" + "MODES: semi-automatic" + "\n" + "CARTRIDGE: .357 SIG";
		weaponDescription [4] = "\nMAGAZINE SIZE: 30 \nMODES: Semi & Full Auto" + "\n" + "CARTRIDGE: 5.56mm (.223rem)";
		weaponDescription [5] = " \nMAGAZINE SIZE: 9 \nAction: Single / Double     \nCARTRIDGE: 9 x 19mm (PARA)";
		weaponDescription [6] = " \nMAGAZINE SIZE: 30\nMODES: Semi & Full Auto     \nCARTRIDGE: 5.56 × 45mm";
		weaponDescription [7] = " \nMAGAZINE SIZE: 5 \nACTION: Bolt                \nCARTRIDGE: 12.7 x 99mm";
		weaponDescription [8] = " \nMAGAZINE SIZE: 30\nMODES: Semi & Full Auto     \nCARTRIDGE: 7.62 x 39MM";
		weaponDescription [9] = " \nMAGAZINE SIZE: 9 \nAction: Single              \nCARTRIDGE: 9 x 19mm";
		weaponDescription [10] = " \nMAGAZINE SIZE: 30\nMODES: Full Auto            \nCARTRIDGE: 5.56 × 45mm";
		weaponDescription [11] = " \nMAGAZINE SIZE: 5  \nAction: Bolt action     \nCARTRIDGE: 12.7×108mm";
		weaponDescription [12] = " \nMAGAZINE SIZE: 30 \nMODES: Semi & Full Auto \nCARTRIDGE: 5.56×45mm";
		weaponDescription [13] = " \nMAGAZINE SIZE: 15 \nMODES: Semi-automatic \n" + "CARTRIDGE: 10mm Auto";
		weaponDescription [14] = " \nMAGAZINE SIZE: 30 \n" + "Action: gas operated, rotating bolt" + "\n" + "CARTRIDGE: 5.56x45 /.223 Rem";
		weaponDescription [15] = " \nMAGAZINE SIZE: 100" + "\n" + "Action: Gas operated - Full Auto, Open bolt" + "\n" + "CARTRIDGE: 7.62x51mm";
		weaponDescription [16] = " \nMAGAZINE SIZE: 6 \nAction: Double              \nCARTRIDGE: .50 Magnum";
		weaponDescription [17] = " \nMAGAZINE SIZE: 20 \nMODES: Semi & Full Auto \n" + "CARTRIDGE: 9x18 mm PM";
		weaponDescription [18] = " \nMAGAZINE SIZE: 7  \nMODES: Semi-auto        \nCARTRIDGE: .45 ACP";
		weaponDescription [19] = " \nMAGAZINE SIZE: 25 \nMODES: Semi & Full Auto\nCARTRIDGE: 5.56 × 45mm";
		weaponDescription [20] = " \nMAGAZINE SIZE: 30 \nMODES: Semi & Full Auto \n" + "CARTRIDGE: .45 ACP,(11.43x23 mm)";
		weaponDescription [21] = " \nMAGAZINE SIZE: 4  \nEffective range: 230 m \nCARTRIDGE: .223";
		weaponDescription [22] = " \nMAGAZINE SIZE: 9 \nMODES: Semi & Full Auto     \nCARTRIDGE: 9x19mm Luger/Para";
		weaponDescription [23] = " \nMAGAZINE SIZE: 8  \nMODES: Semi-automatic   \nCARTRIDGE: 9×19mm Parabellum";
		weaponDescription [24] = " \nMAGAZINE SIZE: 20 \nMODES: Semi & Full Auto \n" + "CARTRIDGE: 9x18 mm PM";
		weaponDescription [25] = " \nMAGAZINE SIZE: 30 \nMODES: Semi & Full Auto \n" + "CARTRIDGE: 4.6 × 30mm";
		weaponDescription [26] = " \nMAGAZINE SIZE: 15 \nMODES: Semi-auto        \nCARTRIDGE: 9x17 / .380ACP";
		weaponDescription [27] = " \nMAGAZINE SIZE: 30 \nMODES: Full Auto        \nCARTRIDGE: .45ACP";
        weaponDescription [28] = string.Empty;

		// The saved index goes straight into weapons, so it must stay below weapons.Length. An
		// unset key gives 0, the first weapon.
		lastLookedWeapon = PlayerPrefs.GetInt ("lastLookedWeapon");

        for (int i = 0; i < weapons.Length; i++)
        {
            weapons[i].SetActive(false);
        }

		weapons [lastLookedWeapon].SetActive (true);
		weaponNameDisplay.text = weaponDescription [lastLookedWeapon];
		weaponID = lastLookedWeapon;

		// Translated through the override table because the best-score keys use the mapped weapon
		// numbers, not carousel positions.
		var weaponNumeric = levelManagerWeaponOrderOverride [weaponID];

		// Lock rules when not pro: indices 13 to 22 are open once either difficulty has a best
		// score above 0 on level 0 for that weapon, or once the weaponUnlocked key for the
		// carousel index is nonzero. Otherwise the free-unlock panel shows and the first child's
		// button is disabled. Indices 23 and up show goPro and stay disabled, and indices below 13
		// are open. Pro opens every weapon.
		if (!LevelManagerScript.Instance._pro) {

			if (lastLookedWeapon >= 13 && lastLookedWeapon < 23) {

				goPro.SetActive (false);

				if (PlayerPrefs.GetFloat ("bestScoreGun" + weaponNumeric + "level" + 0) > 0f || PlayerPrefs.GetFloat ("bestScoreGunHard" + weaponNumeric + "level" + 0) > 0f) {
					unlockForFree.SetActive (false);
					weapons [lastLookedWeapon].transform.GetChild (0).GetComponent<Button> ().interactable = true;
				} else if (PlayerPrefs.GetInt ("weaponUnlocked" + weaponID) == 0) {
					unlockForFree.SetActive (true);
					weapons [weaponID].transform.GetChild (0).GetComponent<Button> ().interactable = false;
				} else {
					unlockForFree.SetActive (false);
					weapons [weaponID].transform.GetChild (0).GetComponent<Button> ().interactable = true;
				}

			} else if (lastLookedWeapon >= 23) { //ostali su pro

				goPro.SetActive (true);
				unlockForFree.SetActive (false);
				weapons [lastLookedWeapon].transform.GetChild (0).GetComponent<Button> ().interactable = false;

			} else {

				goPro.SetActive (false);
				unlockForFree.SetActive (false);
				weapons [lastLookedWeapon].transform.GetChild (0).GetComponent<Button> ().interactable = true;
			}

		} else {

			goPro.SetActive (false);
			unlockForFree.SetActive (false);
			weapons [lastLookedWeapon].transform.GetChild (0).GetComponent<Button> ().interactable = true;
		}

        //Custom Weapons
        if (weapons[lastLookedWeapon].tag == "lock") {
			// A weapon tagged lock overrides every rule above and is left playable with both offer
			// panels hidden.
			weapons [lastLookedWeapon].transform.GetChild (0).GetComponent<Button> ().interactable = true; //ukljucuje play i ostalo
			goPro.SetActive (false);
			unlockForFree.SetActive (false);
		}

    }

	/// <summary>
	/// Steps back one weapon, wrapping from index 0 to the last; with 29 weapons, 0 goes to 28. It
	/// repeats Awake's lock rules for the new index, stores it as lastLookedWeapon without saving
	/// (OnDisable saves) and plays the click sound.
	/// </summary>
	public void PreviousWeapon ()
	{
		weapons[weaponID].SetActive(false);
		weaponID--;
		if (weaponID == -1)
		{
			weaponID = weapons.Length-1;
		}

		weapons[weaponID].SetActive(true);

		weaponNameDisplay.text = weaponDescription [weaponID];

		var weaponNumeric = levelManagerWeaponOrderOverride [weaponID];

		if (!LevelManagerScript.Instance._pro) {

			if (weaponID >= 13 && weaponID < 23) {

				goPro.SetActive (false);

				if (PlayerPrefs.GetFloat ("bestScoreGun" + weaponNumeric + "level" + 0) > 0f || PlayerPrefs.GetFloat ("bestScoreGunHard" + weaponNumeric + "level" + 0) > 0f) {
					unlockForFree.SetActive (false);
					weapons [weaponID].transform.GetChild (0).GetComponent<Button> ().interactable = true;
				} else if (PlayerPrefs.GetInt ("weaponUnlocked" + weaponID) == 0) {
					unlockForFree.SetActive (true);
					weapons [weaponID].transform.GetChild (0).GetComponent<Button> ().interactable = false;
				} else {
					unlockForFree.SetActive (false);
					weapons [weaponID].transform.GetChild (0).GetComponent<Button> ().interactable = true;
				}

			} else if (weaponID >= 23) { //ostali su pro

				goPro.SetActive (true);
				unlockForFree.SetActive (false);
				weapons [weaponID].transform.GetChild (0).GetComponent<Button> ().interactable = false;

			} else {

				goPro.SetActive (false);
				unlockForFree.SetActive (false);
				weapons [weaponID].transform.GetChild (0).GetComponent<Button> ().interactable = true;
			}

		} else {

			goPro.SetActive (false);
			unlockForFree.SetActive (false);
			weapons [weaponID].transform.GetChild (0).GetComponent<Button> ().interactable = true;
		}

        //Custom Weapons
        if (weapons[weaponID].tag == "lock")
        {
			weapons [weaponID].transform.GetChild (0).GetComponent<Button> ().interactable = true; //ukljucuje play i ostalo
			goPro.SetActive (false);
			unlockForFree.SetActive (false);
		}

		PlayerPrefs.SetInt ("lastLookedWeapon", weaponID);
		LevelManagerScript.Instance.ClickAudio ();
	}

	/// <summary>
	/// Steps forward one weapon, wrapping from the last index to 0, then applies the same lock
	/// rules and storage as PreviousWeapon.
	/// </summary>
	public void NextWeapon ()
	{
		weapons[weaponID].SetActive(false);
		weaponID++;
		if (weaponID == weapons.Length)
		{
			weaponID = 0;
		}
		weapons[weaponID].SetActive(true);

        weaponNameDisplay.text = weaponDescription [weaponID];

		var weaponNumeric = levelManagerWeaponOrderOverride [weaponID];

		if (!LevelManagerScript.Instance._pro) {

			if (weaponID >= 13 && weaponID < 23) {

				goPro.SetActive (false);

				if (PlayerPrefs.GetFloat ("bestScoreGun" + weaponNumeric + "level" + 0) > 0f || PlayerPrefs.GetFloat ("bestScoreGunHard" + weaponNumeric + "level" + 0) > 0f) {
					unlockForFree.SetActive (false);
					weapons [weaponID].transform.GetChild (0).GetComponent<Button> ().interactable = true;
				} else if (PlayerPrefs.GetInt ("weaponUnlocked" + weaponID) == 0) {
					unlockForFree.SetActive (true);
					weapons [weaponID].transform.GetChild (0).GetComponent<Button> ().interactable = false;
				} else {
					unlockForFree.SetActive (false);
					weapons [weaponID].transform.GetChild (0).GetComponent<Button> ().interactable = true;
				}

			} else if (weaponID >= 23) { //ostali su pro

				goPro.SetActive (true);
				unlockForFree.SetActive (false);
				weapons [weaponID].transform.GetChild (0).GetComponent<Button> ().interactable = false;

			} else {

				goPro.SetActive (false);
				unlockForFree.SetActive (false);
				weapons [weaponID].transform.GetChild (0).GetComponent<Button> ().interactable = true;
			}

		} else {

			goPro.SetActive (false);
			unlockForFree.SetActive (false);
			weapons [weaponID].transform.GetChild (0).GetComponent<Button> ().interactable = true;
		}

        //Custom Weapons
        if (weapons[weaponID].tag == "lock")
        {
			weapons [weaponID].transform.GetChild (0).GetComponent<Button> ().interactable = true; //ukljucuje play i ostalo
			goPro.SetActive (false);
			unlockForFree.SetActive (false);
		}

		PlayerPrefs.SetInt("lastLookedWeapon", weaponID);
		LevelManagerScript.Instance.ClickAudio ();
	}

	/// <summary>
	/// Plays the clip held in GameModeSelection.nextButtonAudio on this object's AudioSource,
	/// replacing whatever clip it had.
	/// </summary>
	public void PlayAudio ()
	{
		GetComponent<AudioSource>().clip = GameModeSelection.nextButtonAudio;
		GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Opens the pro edition's store page.
	/// </summary>
	public void GoPRO ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.shootingrangegame.pro");
	}

	/// <summary>
	/// Outside the editor, calls a Java method named Rate on the current Android activity through
	/// UnityPlayer. It then sets rated, so Start stops counting and ShowOffers hides offerRate. In
	/// the editor nothing happens and the flag stays unset.
	/// </summary>
	public void Rate ()
	{

		if (!Application.isEditor) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {

					jo.Call ("Rate", "");
					PlayerPrefs.SetInt ("rated", 1);
					PlayerPrefs.Save ();
				}
			}
		}

	}

	/// <summary>
	/// Flushes PlayerPrefs writes that were not saved on the spot, such as lastLookedWeapon from
	/// the arrow methods.
	/// </summary>
	void OnDisable ()
	{
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Shuffles objects and strings in step so each pair stays aligned, but only the first
	/// objects.Length - 6 entries; the last six keep their places. Each pass picks k in 0..n-1
	/// (integer Range excludes the top), decrements n and swaps slots n and k. With 10 objects, n
	/// starts at 4 and slots 3, 2 and 1 are swapped, so slots 0 to 3 are mixed. It shuffles only
	/// while GameModeSelection.shuffled is false, and sets that flag to true afterwards either way.
	/// </summary>
	public void Shuffle (GameObject[] objects, string[] strings)
	{	
		if (!GameModeSelection.shuffled) {

			int n = objects.Length-6;

			while (n > 1) {
				int k = UnityEngine.Random.Range (0, n);
				n--;
				GameObject swappedObject = objects [n];
				objects [n] = objects [k];
				objects [k] = swappedObject;

				string swappedString = strings [n];
				strings [n] = strings [k];
				strings [k] = swappedString;
			}

		}

		GameModeSelection.shuffled = true;
	}

	/// <summary>
	/// Greys out and disables the Normal button's second child and re-enables Hard's. It stores the
	/// mode in both LevelManagerScript.Instance.hardMode and PlayerPrefs, and clears
	/// GameModeSelection.xmlParsed before calling ParseWebXML.
	/// </summary>
	public void SetNormalMode ()
	{ //Normal Mode

        NormalButton.transform.GetChild(1).GetComponent<Button>().interactable = false;
        NormalButton.transform.GetChild(0).GetComponent<Text>().color = TextNonInteractableColor;
        NormalButton.GetComponent<Image>().color = NonInteractableColor;
        HardButton.transform.GetChild(1).GetComponent<Button>().interactable = true;
        HardButton.transform.GetChild(0).GetComponent<Text>().color = LevelManagerScript.Instance.defaultTextColor;
        HardButton.GetComponent<Image>().color = Color.white;

		LevelManagerScript.Instance.hardMode = false;
		PlayerPrefs.SetInt ("hardModeOn", 0);
		GameModeSelection.xmlParsed = false;
		GameModeSelection.ParseWebXML ();
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Mirrors SetNormalMode for hard mode. It saves prefs and then calls
	/// PlayServicesHard.GoHardOrGoHome instead of touching the XML.
	/// </summary>
	public void SetHardMode ()
	{ //Hard Mode

		NormalButton.transform.GetChild (1).GetComponent<Button> ().interactable = true;
		NormalButton.transform.GetChild (0).GetComponent<Text> ().color = LevelManagerScript.Instance.defaultTextColor;
		NormalButton.GetComponent<Image> ().color = Color.white;
		HardButton.transform.GetChild (1).GetComponent<Button> ().interactable = false;
		HardButton.transform.GetChild (0).GetComponent<Text> ().color = TextNonInteractableColor;
		HardButton.GetComponent<Image> ().color = NonInteractableColor;
		LevelManagerScript.Instance.hardMode = true;
		PlayerPrefs.SetInt ("hardModeOn", 1);
		PlayerPrefs.Save ();
		PlayServicesHard.GoHardOrGoHome ();
	}

	/// <summary>
	/// Hides the rate menu and turns the main menu off and back on, which runs its disable and
	/// enable handlers again. Setting dontRate makes Start skip the counter.
	/// </summary>
	public void DontRate ()
	{
		
		LevelManagerScript.Instance.rateMenu.SetActive (false);
		LevelManagerScript.Instance.mainMenu.SetActive (false);
        LevelManagerScript.Instance.mainMenu.SetActive(true);
        PlayerPrefs.SetInt ("dontRate", 1);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Sets the counter to -2 so the prompt waits longer than after a normal showing. Start reads
	/// -2, -1, 0, 1 and 2, storing each plus one, and the read of 3 comes on the sixth start.
	/// </summary>
	public void RateLater ()
	{
		
		LevelManagerScript.Instance.rateMenu.SetActive (false);
		LevelManagerScript.Instance.mainMenu.SetActive (false);
        LevelManagerScript.Instance.mainMenu.SetActive(true);
        PlayerPrefs.SetInt ("totalStarts", -2);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Sets liked as soon as the page opens, which hides offerLike in ShowOffers.
	/// </summary>
	public void LikeUs ()
	{
		
		Application.OpenURL ("https://www.facebook.com/ExampleStudio/");
		PlayerPrefs.SetInt ("liked", 1);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Turns on every offer, then hides the video when GameModeSelection.imaRewardVideo is false.
	/// It also hides each other offer whose rated, liked or shared flag is 1, and only then opens
	/// the freeOffers panel.
	/// </summary>
	public void ShowOffers ()
	{
		
		offerRate.SetActive (true);
		offerLike.SetActive (true);
		offerShare.SetActive (true);

		if (GameModeSelection.imaRewardVideo) {
			offerVideo.SetActive (true);
		} else {
			offerVideo.SetActive (false);;
		}

		if (PlayerPrefs.GetInt ("rated") == 1)
			offerRate.SetActive (false);

		if (PlayerPrefs.GetInt ("liked") == 1)
			offerLike.SetActive (false);

		if (PlayerPrefs.GetInt ("shared") == 1)
			offerShare.SetActive (false);

		freeOffers.SetActive (true);
	}

	/// <summary>
	/// Calls GameModeSelection.DaLiImaVideo only for non-pro players.
	/// </summary>
	public void CheckIfVideoAvailable ()
	{
		if (!LevelManagerScript.Instance._pro) {
			GameModeSelection.DaLiImaVideo (); 
		}
	}

	/// <summary>
	/// Sets GameModeSelection.unlockWeapon before calling PrikaziRewardVideo.
	/// </summary>
	public void ShowVideoAd ()
	{
		GameModeSelection.unlockWeapon = true;
		GameModeSelection.PrikaziRewardVideo ();
	}

	/// <summary>
	/// Marks the weapon at the current weaponID as unlocked, under the same key that Awake and the
	/// arrow methods read. It then hides both panels and enables that weapon's first-child button.
	/// </summary>
	public void Unlock ()
	{
		PlayerPrefs.SetInt("weaponUnlocked" + weaponID, 1);
		freeOffers.SetActive (false);
		unlockForFree.SetActive (false);
		weapons[weaponID].transform.GetChild(0).GetComponent<Button>().interactable = true;
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Hides the offer panels when the shown weapon already has its unlock key set to 1.
	/// </summary>
	public void CheckIfUnlockd ()
	{
		if (PlayerPrefs.GetInt ("weaponUnlocked" + weaponID) == 1) {
			freeOffers.SetActive (false);
			unlockForFree.SetActive (false);
		}
	}

	/// <summary>
	/// Uses the same Android bridge as Rate but calls Share; the shared flag then hides offerShare.
	/// </summary>
	public void ShareThisApp ()
	{
		
		if (!Application.isEditor) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
					jo.Call ("Share", "");
					PlayerPrefs.SetInt ("shared", 1);
					PlayerPrefs.Save ();
				}
			}
		}
	}

}
