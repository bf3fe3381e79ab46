/*
 * Runs a shooting-range scene from the menus through to scored rounds. It picks a precision
 * level's backdrop and required score, instantiates the chosen weapon prefab, and sizes and places
 * the target and camera from the shooting distance. It then counts shots, scores each hit by its
 * distance from the target centre, and settles the round when the level's rounds are spent. A
 * round normally runs SelectPrecisionLevel, PassLevelNotification and SelectWeapon, then repeated
 * FireBullet calls, with ReloadWeapon handing reloads to the weapon's GunScript and ReloadFinished
 * refilling the magazine. Shot state such as clipSize, numberOfBullets, canFire, scoreCtrl and the
 * timer flags is shared by these methods and several coroutines, while settings, best scores and
 * unlocks live in PlayerPrefs. On device, ads, vibration, the Flash call and analytics events go
 * through calls on the Android current activity.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.Collections;


/// <summary>
/// Expects an AudioSource on its own GameObject, used for UI clicks, gunshots and the
/// empty-magazine click.
/// </summary>
public class LevelManagerScript : MonoBehaviour {

    /// <summary>
    /// Static, so it survives the scene reloads done by RESETLEVEL and PrecisionHome; the ad on the
    /// first level selection is requested at most once per app run.
    /// </summary>
    static bool firstStartAdShown;

    /// <summary>
    /// Set in Awake to the most recently awakened instance and not cleared when that object is
    /// destroyed.
    /// </summary>
    public static LevelManagerScript Instance;
    /// <summary>
    /// When true, the banner, interstitial and reward-offer paths are skipped, and the every-weapon
    /// achievement in ReporScoreToPlayServices needs all weapons instead of all but five.
    /// </summary>
    public bool _pro;
    /// <summary>
    /// Raises weak required scores in SelectPrecisionLevel and keeps best scores under the separate
    /// bestScoreGunHard key prefix, with its own achievement reporting.
    /// </summary>
    public bool hardMode;
    /// <summary>
    /// Switches SelectWeapon to the training setup and makes FireBullet skip the rounds-left label,
    /// the per-shot record, the Flash call and the end of round.
    /// </summary>
    public bool trainingMode;
    /// <summary>
    /// Five buttons whose child Text holds an integer distance: index 4 is the shortest and index 0
    /// the longest; TrainingModeDistanceCalculation parses these labels.
    /// </summary>
    public GameObject[] trainingModeDistanceButtons;

    /// <summary>
    /// bulletFallingAudio is the clip that actually plays; SelectPrecisionLevel swaps in the desert
    /// or road variant according to the level ID.
    /// </summary>
    public AudioClip bulletFallingAudio;
    public AudioClip bulletFallingAudioRoad;
    public AudioClip bulletFallingAudioDesert;
    public AudioSource bulletFallingSrc;

    public Toggle vibrationToggle;
    public Toggle flashToggle;
    public AudioClip gunUp;
    public AudioClip rifleUp;
    /// <summary>
    /// Chosen during distance setup: gunUp for levelScale 1 and rifleUp otherwise. Nothing in this
    /// class plays it directly.
    /// </summary>
    [HideInInspector]
    public AudioClip weaponUpSound;

    public AudioClip nextButtonAudio;
    public Color defaultScoreColor;
    public GameObject cloudManager;
    public ParticleSystem smokeParticles;
    public GameObject starParticles;
    public Text bulletsLeft;
    public Sprite[] bulletMarkGraphics;
    public GameObject sceneImage;
    public Sprite[] targetGraphics;
    public Sprite[] backgrounds;
    public Sprite trainingModeBG;
    public GameObject touchPad;
    public Button reloadButton;
    public Button fireButton;

    public Transform aimPos;
    Transform gunBarrel;

    public GameObject[] bulletShells;
    /// <summary>
    /// The shell prefab to spawn, copied from bulletShells[0] for levelScale 1 and from
    /// bulletShells[1] otherwise.
    /// </summary>
    GameObject bulletShell;
    Transform shellEjectPos;
    public Slider sensitivitySlider;
    /// <summary>
    /// Rounds left in the current magazine. It is zeroed at round start, so the display reads 0
    /// until ReloadFinished fills it. Every FireBullet call that passes canFire decrements it, and
    /// reaching 0 starts a reload.
    /// </summary>
    int clipSize;
    /// <summary>
    /// Rounds left for the whole level. It gates scoring in FireBullet, and reaching 0 outside
    /// training ends the round.
    /// </summary>
    [HideInInspector]
    public int numberOfBullets;
    /// <summary>
    /// Magazine capacity taken from GunScript.clipSize. It is the refill ceiling and the right-hand
    /// side of the bullet display.
    /// </summary>
    int staticClipSize;
    public Text bulletDisplay;
    /// <summary>
    /// Master gate for FireBullet. It is cleared on an empty magazine, during reloads, between
    /// sniper shots and in Home, and set again by ReloadFinished.
    /// </summary>
    [HideInInspector]
    public bool canFire;
    public GameObject[] weapons;
    public GameObject chooseWeaponMenu;
    public GameObject selectPrecisionLevels;
    public GameObject gameUI;
    /// <summary>
    /// True from ReloadWeapon until ReloadFinished; it suppresses the empty click while a reload is
    /// under way.
    /// </summary>
    bool reloading;
    /// <summary>
    /// The current gun's GunScript.recoilMultiplier. It scales the upward kick in FireBullet and
    /// the return in AfterRecoil.
    /// </summary>
    private float recoil;

    [HideInInspector]
    public GunScript gunScript;

    GameObject gunFlash;
    AudioClip gunShot, noAmmo;
    AudioSource gunShotSrc;
    /// <summary>
    /// The gameUI AudioSource, assigned at round setup so that the effects setting can mute it.
    /// </summary>
    [HideInInspector]
    public AudioSource gunReloadSrc;

    /// <summary>
    /// Copied from GunScript.rafal in SelectWeapon, then overwritten by EnableRafal with the
    /// automatic-fire toggle state. StartRafal does nothing while it is false.
    /// </summary>
    bool hasRafal;
    public Toggle rafalFireToggle;
    bool fireRafal;
    float fireRate;
    /// <summary>
    /// Throttles the empty-magazine click to once per second through EnableNoAmmoAudio;
    /// ReloadWeapon and Start set it back to true.
    /// </summary>
    bool playNoAmmoAudio;

    /// <summary>
    /// combo and score are read and written only by ChangeComboAndScore.
    /// </summary>
    int combo;
    public Text comboDisplay;

    int score;
    public Text scoreDisplay;

    public GameObject particles;
    public GameObject tumbleWeed;

    [Header("PrecisionMode")]

    public Color defaultTextColor;
    public Text roundOverLevelName;
    public Text[] bestScoreDisplay;
    public Text[] distanceDisplays;
    public Text levelNameDisplay;
    public Text roundOverCurrentScoreDisplay;
    public Text roundOverReqScoreDisplay;
    /// <summary>
    /// Set true by both branches of SelectWeapon; it makes ReloadFinished cap the refill at the
    /// rounds left in the level.
    /// </summary>
    bool precission;
    public GameObject precisionTarget;
    public Camera precisionCamera;
    /// <summary>
    /// Points at one of the GameModeSelection level tables, chosen in CheckPrecisionLevelsScore.
    /// Writes to an entry, such as the hard-mode reqScore raise, therefore land in that shared
    /// table.
    /// </summary>
    [HideInInspector]
    public PrecisionLevel[] levels;
    public GameObject bulletMark;
    public GameObject targetPreview;
    public GameObject breathBar;
    /// <summary>
    /// Target total for the round, copied from the level's reqScore; it is 0 in training.
    /// </summary>
    float requiredScore;
    float currentScore;
    public GameObject roundOver;
    public GameObject scoreHolder;
    /// <summary>
    /// Per-shot record for the round-over list, sized to the level's ammo and indexed by scoreCtrl.
    /// ClaimBonusAfterVideo grows both arrays by two.
    /// </summary>
    string[] hitOrMiss;
    float[] scores;
    /// <summary>
    /// Index of the next slot in scores and hitOrMiss, advanced once per shot that reaches the ammo
    /// branch of FireBullet.
    /// </summary>
    int scoreCtrl;
    public Text levelStatusDisplay;
    /// <summary>
    /// Starts 80 s in the past so the first _ReklameSet1 check passes: Time.timeSinceLevelLoad
    /// minus -80 is already at least 80 when the scene loads.
    /// </summary>
    private float lastTimeAd1WasUsed = -80f;
    public float targetYoffset;
    /// <summary>
    /// Seconds left on the level timer, counted down by TimeCoroutine.
    /// </summary>
    int time;
    public GameObject timerHolder;
    public Text timer;
    int numberOfProjectiles;
    /// <summary>
    /// Sorting order for the next bullet mark. It grows with each hit, so newer marks draw above
    /// older ones.
    /// </summary>
    int bmarkSortOrder;
    public GameObject notificationMenu;
    /// <summary>
    /// Lets FireBullet auto-reload when the magazine empties. It is cleared when the round ends or
    /// the reward offer appears, and set again when the bonus is claimed.
    /// </summary>
    bool shouldReload;
    /// <summary>
    /// Failed rounds since the last reset. At 2, with a reward video available and not _pro,
    /// FireBullet shows the video offer instead of ending the round.
    /// </summary>
    int numberOfFails;
    public GameObject videoAdMenu;
    /// <summary>
    /// Whether a reward video can be offered; Replay refreshes it after the first failure and
    /// ShowVideoAd clears it.
    /// </summary>
    [HideInInspector]
    public bool hasRewardVideo;
    public GameObject afterRewardVideo;

    /// <summary>
    /// Index into weapons. It is part of every best-score key and is checked against specific
    /// indexes for timer bonuses and the shell sound.
    /// </summary>
    [HideInInspector]
    public int selectedWeapon;
    public GameObject nextButton;

    public GameObject mainMenu, exitMenu;
    public GameObject moreApps, infoMenu, rateMenu, freeOffersMenu;

    /// <summary>
    /// When true, SelectWeapon starts a round for precisionLevelID; when false, it opens the level
    /// list for the chosen weapon.
    /// </summary>
    [HideInInspector]
    public bool passSelectWeapon;
    [HideInInspector]
    public int precisionLevelID;

    /// <summary>
    /// Inverted flag read from the PlayerPrefs key vibrationOn: 0 means vibration is on.
    /// </summary>
    [HideInInspector]
    public int vibrationOn;
    /// <summary>
    /// Read from the PlayerPrefs key flashOn: 1 means the Flash call is made on each scored shot
    /// outside training.
    /// </summary>
    [HideInInspector]
    public int flashOn;

    public GameObject gameModeDisplay;

    /// <summary>
    /// The instantiated weapon for the current round, destroyed on Replay, Home and Back.
    /// </summary>
    [HideInInspector]
    public GameObject gun;

    float currScore;
    /// <summary>
    /// Holds 1, 2 or 3, set through GetGunLevelScale. It selects pistolLevels, rifleLevels or
    /// sniperLevels, the distance formula and the training distance labels.
    /// </summary>
    int levelScale;
    float hitValue;
    GameObject bmark;
    GameObject bShell;
    Vector2 projPos;
    /// <summary>
    /// Set when the timer reaches 0. FireBullet then fires one last shot with no effects and no
    /// score, which ends the round.
    /// </summary>
    bool zeroTime;
    /// <summary>
    /// Loop condition of TimeCoroutine; clearing it stops the countdown at the next tick.
    /// </summary>
    bool updateTime;
    public GameObject bonusTimeText1;
    public GameObject bonusTimeText;
    /// <summary>
    /// Marks a round extended by the reward video. Its last two rows are shown in red, and
    /// ReklameSet1 skips its count.
    /// </summary>
    bool watchedVideo;

    [Header("TrainingMode")]
    public GameObject trainingDistances;
    public GameObject distancesButton, reqScore;
    public Toggle trainingMovingToggle;
    public Toggle musicToggle;
    public AudioSource menuMusic;
    public AudioClip music1;
    public AudioClip music2;
    public AudioSource roundOverSrc;
    public Toggle effectsToggle;
    public GameObject settingsMenu;
    public Toggle settingsFtoggle;
    public Toggle settingsVtoggle;

    public GameObject LogInButton;
    public GameObject LogOutButton;
    public GameObject UserImg;
    public Text UserName;
    public Texture defaultUserIcon;


    /// <summary>
    /// Runs before OnEnable and Start. It activates the Play Games platform, picks one of two menu
    /// tracks at random and shows the main menu.
    /// </summary>
    private void Awake()
    {
        Instance = this;
        passSelectWeapon = GameModeSelection.PassSelection;
        GooglePlayGames.PlayGamesPlatform.Activate();

        // Ogranicavanje broja FPS-ova
        Application.targetFrameRate = 60;

        mainMenu.SetActive(true);
        chooseWeaponMenu.SetActive(false);
        // Range with int arguments excludes the upper bound, so the result is 0 or 1.
        GameModeSelection.mainMusicInt = UnityEngine.Random.Range(0, 2);

        if (GameModeSelection.mainMusicInt == 0)
        {
            menuMusic.clip = music1;
            menuMusic.Play();
        }
        else {

            menuMusic.clip = music2;
            menuMusic.Play();
        }
        LogIn();
    }

    /// <summary>
    /// Reapplies the saved audio settings each time the object is enabled. The music and effects
    /// keys hold 0 for on, so a missing key, which reads as 0, means sound on.
    /// </summary>
    private void OnEnable()
    {
        notificationMenu.SetActive(false);

        if (PlayerPrefs.GetInt("music") == 0) menuMusic.mute = false;
        else menuMusic.mute = true;

        if (PlayerPrefs.GetInt("effects") == 0) { bulletFallingSrc.GetComponent<AudioSource>().mute = false; roundOverSrc.mute = false; GetComponent<AudioSource>().mute = false; timer.gameObject.GetComponent<AudioSource>().mute = false; }
        else
        {
            {
                bulletFallingSrc.GetComponent<AudioSource>().mute = true; roundOverSrc.mute = true; GetComponent<AudioSource>().mute = true; timer.gameObject.GetComponent<AudioSource>().mute = true;
            }
        }
        // A missing sensitivity key falls back to 1, the same value SelectWeapon sets at round
        // start.
        sensitivitySlider.value = PlayerPrefs.GetFloat("sensitivity", 1);
        LogIn();
    }

    void Start()
    {
        playNoAmmoAudio = true;
        scoreCtrl = 0;
        bulletMark.transform.localScale = Vector2.one;
        // Resets Time.timeScale to 1 so that timed waits and animations run at normal speed.
        Time.timeScale = 1;

        // If no user is signed in, Play Games is asked to authenticate, and the callback sets the
        // login buttons and profile. Otherwise the logged-out state is shown here, and the LogIn
        // call below sets the buttons again from its own callback.
        if (!Social.localUser.authenticated)
        {
            GooglePlayGames.PlayGamesPlatform.Instance.Authenticate(status =>
            {
                if (status)
                {
                    LogInButton.SetActive(false);
                    LogOutButton.SetActive(true);
                    StartCoroutine("UpdateProfilePicture");
                }
                else
                {
                    LogInButton.SetActive(true);
                    LogOutButton.SetActive(false);
                    UserImg.GetComponent<RawImage>().texture = defaultUserIcon;
                    UserName.text = "Log In";
                }

            }, true);
        }
        else
        {
            LogInButton.SetActive(true);
            LogOutButton.SetActive(false);
            UserImg.GetComponent<RawImage>().texture = defaultUserIcon;
            UserName.text = "Log In";
        }
        LogIn();
    }

    /// <summary>
    /// Reloads the scene at build index 1, discarding all round state held in this instance.
    /// </summary>
    public void RESETLEVEL()
    {
        SceneManager.LoadScene(1);
    }

    /// <summary>
    /// Keyboard shortcuts, at most one per frame: Escape acts as the back button and Space fires. R
    /// reloads only while the reload button is interactable, so it can't start a reload while
    /// another is running.
    /// </summary>
    private void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            BackButton();
        }
        else if (Input.GetKeyDown(KeyCode.Space))
        {
            FireBullet();
        }
        else if (Input.GetKeyDown(KeyCode.R) && reloadButton.interactable)
        {
            ReloadWeapon();
        }

    }

      /// <summary>
      /// Prepares a level before the weapon appears: backdrop, hard-mode score, mode label and the
      /// notification that PassLevelNotification dismisses.
      /// </summary>
      public void SelectPrecisionLevel(int _levelID)
    {
        // Outside _pro, the first selection per run requests the reklama_Home ad on the Android
        // activity. The flag is set even in the editor, where no call is made.
        if (!firstStartAdShown && !_pro)
        {
            if (!Application.isEditor)
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("reklama_Home", string.Empty);
                }
            }
            firstStartAdShown = true;
        }

        precisionLevelID = _levelID;
        roundOver.SetActive(false);

        // Level IDs 0 to 9 use backgrounds[0] with the desert shell sound. IDs 10 to 29 use
        // backgrounds[1] and IDs from 30 use backgrounds[2], both with the road sound. Only the y
        // offset differs between the layouts.
        if (_levelID < 10)
        {
            sceneImage.GetComponent<Image>().sprite = backgrounds[0];
            sceneImage.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 3);
            sceneImage.GetComponent<RectTransform>().sizeDelta = new Vector2(2048, 1024);
            sceneImage.GetComponent<RectTransform>().localScale = new Vector2(0.7f, 0.7f);
            bulletFallingAudio = bulletFallingAudioDesert;
        }
        else if (_levelID >= 10 && _levelID < 30)
        {
            sceneImage.GetComponent<Image>().sprite = backgrounds[1];
            sceneImage.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 5);
            sceneImage.GetComponent<RectTransform>().sizeDelta = new Vector2(2048, 1024);
            sceneImage.GetComponent<RectTransform>().localScale = new Vector2(0.7f, 0.7f);
            bulletFallingAudio = bulletFallingAudioRoad;
        }
        else
        {
            sceneImage.GetComponent<Image>().sprite = backgrounds[2];
            sceneImage.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 3);
            sceneImage.GetComponent<RectTransform>().sizeDelta = new Vector2(2048, 1024);
            sceneImage.GetComponent<RectTransform>().localScale = new Vector2(0.7f, 0.7f);
            bulletFallingAudio = bulletFallingAudioRoad;
        }

        if (hardMode)
        {
            gameModeDisplay.transform.GetChild(0).GetComponent<Text>().text = "HARD";
            gameModeDisplay.transform.GetChild(0).GetComponent<Text>().color = Color.red;
            // With no hardModeScore, a required score that averages under 8.5 points per round is
            // raised to 8.5 per round. For example, 10 rounds with reqScore 70 averages 7.0, so
            // reqScore becomes floor(85) = 85. A nonzero hardModeScore replaces reqScore outright.
            if (levels[_levelID].hardModeScore == 0)
            {
                if ((float)levels[_levelID].reqScore / levels[_levelID].numberOfAmmo < 8.5f)
                {
                    levels[_levelID].reqScore = (int)Math.Floor(levels[_levelID].numberOfAmmo * 8.5f);
                }
            }
            else
                levels[_levelID].reqScore = levels[_levelID].hardModeScore;
        }

        else
        {
            gameModeDisplay.transform.GetChild(0).GetComponent<Text>().text = "NORMAL";
            gameModeDisplay.transform.GetChild(0).GetComponent<Text>().color = defaultTextColor;
        }

        GetComponent<AudioSource>().clip = nextButtonAudio;
        GetComponent<AudioSource>().Play();
        
        notificationMenu.SetActive(true);

        // The toggles show the stored state: vibration is on for 0 and flash is on for 1.
        vibrationOn = PlayerPrefs.GetInt("vibrationOn");
        if (vibrationOn == 0)
            vibrationToggle.isOn = true;
        else
            vibrationToggle.isOn = false;

        flashOn = PlayerPrefs.GetInt("flashOn");
        if (flashOn == 1)
            flashToggle.isOn = true;
        else
            flashToggle.isOn = false;

    }

    /// <summary>
    /// Confirms the level notification. With passSelectWeapon set, SelectWeapon starts the round
    /// with the weapon already chosen.
    /// </summary>
    public void PassLevelNotification()
    {
        passSelectWeapon = true;
        SelectWeapon(selectedWeapon);
        starParticles.SetActive(true);
        notificationMenu.SetActive(false);

        GetComponent<AudioSource>().clip = nextButtonAudio;
        GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// _mode is not read; this only reopens the weapon menu in level-list mode.
    /// </summary>
    public void SelectGameMode(int _mode)
    {
        passSelectWeapon = false;
        chooseWeaponMenu.SetActive(true);

    }


    /// <summary>
    /// Called with passSelectWeapon false from the weapon menu, and with it true from
    /// PassLevelNotification and Replay. That flag and trainingMode choose between opening the
    /// level list, starting a level round and setting up training.
    /// </summary>
    public void SelectWeapon(int ID)
    {
        selectedWeapon = ID;


        if (!trainingMode)
        {

            if (passSelectWeapon)
            {
                distancesButton.SetActive(false);
                trainingDistances.SetActive(false);
                reqScore.SetActive(true);
                trainingMovingToggle.gameObject.SetActive(false);

                // Resets the per-round flags, so the round starts unscored and with auto-reload
                // enabled.
                gunReloadSrc = gameUI.GetComponent<AudioSource>();
                zeroTime = false;
                watchedVideo = false;
                roundOver.SetActive(false);
                sceneImage.SetActive(true);
                currentScore = 0;
                shouldReload = true;
                videoAdMenu.SetActive(false);
                afterRewardVideo.SetActive(false);
                precisionTarget.SetActive(true);
                // A random target sprite is picked for each round.
                precisionTarget.GetComponent<SpriteRenderer>().sprite = targetGraphics[UnityEngine.Random.Range(0, targetGraphics.Length)];
                targetPreview.SetActive(true);

                if (precisionLevelID < 10)
                {
                    starParticles.SetActive(true);
                }

                starParticles.SetActive(true);
                precission = true;
                sensitivitySlider.value = 1;

                // The four values come from a linear map of the level's distance for the weapon
                // class. newTargetScale is near 1 at the shortest distance and near 0 at the
                // longest, and it drives the target's scale and height and the camera size.
                float newYPos = 0;
                float newTargetScale = 0;
                float newyScale = 0;
                float newzScale = 0;

                // Pistol: distance 10 gives (100.1 - 10) / 95 = 0.948, so scale 0.724, y -0.391
                // and camera size 1.351. Distance 100 gives about 0.001, so 0.25, 0.69 and 0.45.
                // The target shrinks, rises and is framed tighter as distance grows.
                if (levelScale == 1)
                {
                    newTargetScale = (100.1f - levels[precisionLevelID].targetDistance) / 95;
                    newyScale = newTargetScale * 0.5f + 0.25f;
                    newYPos = newTargetScale * (-1.14f) + 0.69f;
                    newzScale = newTargetScale * 0.95f + 0.45f;

                    bulletShell = bulletShells[0];
                    sensitivitySlider.gameObject.SetActive(false);
                    weaponUpSound = gunUp;
                    if(!hardMode)
                        PlayServicesScript.ReportPistolPlay();
                    else
                        PlayServicesHard.Hard_ReportPistolPlay();
                }
                else if (levelScale == 2)
                {
                    // Rifle: distance 50 gives 150.1 / 125 = 1.2008, so scale 0.425, y -0.041 and
                    // camera size 0.795.
                    newTargetScale = (200.1f - levels[precisionLevelID].targetDistance) / 125;
                    newyScale = newTargetScale * 0.25f + 0.125f;
                    newYPos = newTargetScale * (-0.6472f) + 0.736f;
                    newzScale = newTargetScale * 0.4745f + 0.2255f;
                    bulletShell = bulletShells[1];
                    sensitivitySlider.gameObject.SetActive(false);
                    weaponUpSound = rifleUp;

                    if (!hardMode)
                        PlayServicesScript.ReportRiflePlay();
                    else
                        PlayServicesHard.Hard_ReportRiflePlay();

                }
                else if (levelScale == 3)
                {
                    // Sniper: distance 700 gives 300.1 / 900 = 0.333, so scale 0.103, y 0.827 and
                    // camera size 0.187.
                    newTargetScale = (1000.1f - levels[precisionLevelID].targetDistance) / 900;
                    newyScale = newTargetScale * 0.22f + 0.03f;
                    newYPos = newTargetScale * (-0.20499998f) + 0.895f;
                    newzScale = newTargetScale * 0.39444998f + 0.05555f;
                    bulletShell = bulletShells[1];
                    sensitivitySlider.gameObject.SetActive(false);
                    weaponUpSound = rifleUp;
                    if (!hardMode)
                        PlayServicesScript.ReportSniperPlay();
                    else
                        PlayServicesHard.Hard_ReportSniperPlay();
                }

                // The target sits at z 1 and the camera 7 units in front of it at the same height.
                // orthographicSize sets how much of the scene the camera frames.
                precisionTarget.transform.position = new Vector3(0, newYPos, 1);
                precisionCamera.transform.position = new Vector3(0, newYPos, precisionTarget.transform.position.z - 7);
                precisionCamera.orthographicSize = newzScale;
                precisionTarget.transform.localScale = new Vector3(newyScale, newyScale, 1);

                // Sniper levels from ID 20, and pistol or rifle levels from ID 30, call
                // CalculateBounds. TrainingModeMovingTargetToggle makes the same call to switch
                // target movement on.
                if (levelScale == 3 && precisionLevelID > 19)
                {
                    precisionTarget.GetComponent<PrecisionTargetScript>().CalculateBounds();
                }
                else if (levelScale == 1 || levelScale == 2)
                {
                    if (precisionLevelID > 29)
                    {
                        precisionTarget.GetComponent<PrecisionTargetScript>().CalculateBounds();
                    }
                }

                // The GunScript on the new clone supplies the recoil, magazine, sounds, flash and
                // fire mode used below.
                gun = Instantiate(weapons[ID]);
                gun.transform.localScale = new Vector2(1, 1);

                gunScript = gun.GetComponent<GunScript>();

                breathBar.SetActive(true);
                // The breath animation speed comes from the level's breathMultiplier.
                breathBar.transform.GetChild(0).GetComponent<Animator>().speed = levels[precisionLevelID].breathMultiplier;
                numberOfBullets = levels[precisionLevelID].numberOfAmmo;
                requiredScore = levels[precisionLevelID].reqScore;
                bulletsLeft.text = numberOfBullets.ToString();
                bulletsLeft.GetComponent<RectTransform>().eulerAngles = Vector3.zero;

                levelNameDisplay.text = "Level" + (precisionLevelID + 1);
                roundOverLevelName.text = "Level " + (precisionLevelID + 1);
                scoreDisplay.text = "0";

                // One slot per round of the level.
                scores = new float[numberOfBullets];
                hitOrMiss = new string[numberOfBullets];

                // In precision mode the combo label shows progress as current/required, for
                // example 0.00/85.00.
                comboDisplay.transform.parent.GetComponent<Text>().text = "Required";
                comboDisplay.GetComponent<Text>().text = "0.00/" + requiredScore.ToString("0.00");

                if (levels[precisionLevelID].useTimer)
                {
                    timerHolder.SetActive(true);

                    time = levels[precisionLevelID].time;

                    // Timer bonuses for certain weapon indexes with enough rounds: 14 with more
                    // than 6 gets 4 s, 2 with more than 4 gets 2 s, and 10 or 18 with more than 5
                    // gets 2 s. A 20 s level with weapon 2 and 6 rounds runs 22 s.
                    if (selectedWeapon == 14 && numberOfBullets > 6) 
                    {
                        time += 4;
                    }
                    else if (selectedWeapon == 2)
                    {
                        if (numberOfBullets > 4)
                        {
                            time += 2;
                        }
                    }
                    else if (selectedWeapon == 10)
                    {
                        if (numberOfBullets > 5)
                        {
                            time += 2;
                        }
                    }
                    else if (selectedWeapon == 18 && numberOfBullets > 5)
                    {
                        time += 2;
                    }



                    timer.text = time.ToString();
                    // TimeCoroutine sets updateTime itself once the gun's start reload has
                    // finished, so the countdown doesn't begin while the weapon is still coming
                    // up.
                    updateTime = false;
                    StartCoroutine(TimeCoroutine());
                }
                else
                {
                    timerHolder.SetActive(false);
                    updateTime = false;

                }

                // Placed after Instantiate because the report reads gun.name.
                ReportSelectedWeaponToFlurry();

                recoil = gunScript.recoilMultiplier;
                // Both magazine fields start at capacity; clipSize is zeroed again further down.
                staticClipSize = clipSize = gunScript.clipSize;
                gunBarrel = gunScript.gunBarrel.transform;
                canFire = true;

                chooseWeaponMenu.SetActive(false);

                gameUI.SetActive(true);

                shellEjectPos = gunScript.shellEjectPos;
                gunShot = gunScript.gunShot;
                noAmmo = gunScript.noAmmo;

                gunShotSrc = gun.GetComponent<AudioSource>();
                gunFlash = gunScript.gunFlash;
                hasRafal = gunScript.rafal;
                gunFlash.transform.position = gunScript.gunBarrel.transform.position;
                fireRate = gunScript.fireRate;

                // Gun and UI sources follow the effects setting. The gun's own source exists only
                // from this point, so OnEnable can't mute it.
                if (PlayerPrefs.GetInt("effects") == 0) { gunReloadSrc.mute = false; gunShotSrc.mute = false; roundOverSrc.mute = false; GetComponent<AudioSource>().mute = false; timer.gameObject.GetComponent<AudioSource>().mute = false; }
                else { gunReloadSrc.mute = true; gunShotSrc.mute = true; roundOverSrc.mute = true; timer.gameObject.GetComponent<AudioSource>().mute = true; GetComponent<AudioSource>().mute = true; }

                gameUI.GetComponent<Animator>().Play("StartRoundAnim", 0, 0);
                bulletMark.GetComponent<SpriteRenderer>().sortingOrder = 0;

                gunFlash.SetActive(false);

                // Fire controls: a gun with both modes disables the fire button and shows the
                // automatic toggle. An automatic-only gun disables the button and hides the
                // toggle. Any other gun uses the fire button.
                if (hasRafal && !gunScript.onlyRafal)
                {
                    fireButton.enabled = false;
                    rafalFireToggle.gameObject.SetActive(true);
                }
                else if (hasRafal && gunScript.onlyRafal)
                {
                    fireButton.enabled = false;
                    rafalFireToggle.gameObject.SetActive(false);
                }
                else
                {
                    fireButton.enabled = true;
                    rafalFireToggle.gameObject.SetActive(false);
                }

                // EnableRafal then makes hasRafal follow the toggle, and it also plays the click
                // sound.
                EnableRafal();
                // The round starts with an empty magazine, so the display reads 0 / capacity until
                // ReloadFinished.
                clipSize = 0;
                UpdateBulletDisplay();

                touchPad.SetActive(true);
                bmarkSortOrder = 0;


                // Outside the editor, the banner is hidden during play unless _pro.
                if (!Application.isEditor)
                {
                    if (!_pro)
                    {
                        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                        using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                        {
                            jo.Call("HideBanner", string.Empty);
                        }
                    }
                }
            }
            else
            {

                // Level-list path: unlock state and best scores are refreshed for the selected
                // weapon before the list opens.
                GetComponent<AudioSource>().clip = nextButtonAudio;
                GetComponent<AudioSource>().Play();
                CheckPrecisionLevelsScore();
                chooseWeaponMenu.SetActive(false);
                selectPrecisionLevels.SetActive(true);
            }
        } // End if (!trainingMode)
        else
        {
            // Training uses no level data. The target distance comes from the distance buttons,
            // and the required score is 0.
            menuMusic.mute = true;
            distancesButton.SetActive(true);
            trainingDistances.SetActive(true);
            reqScore.SetActive(false);
            touchPad.SetActive(true);
            trainingMovingToggle.gameObject.SetActive(true);
            trainingMovingToggle.isOn = false;
            trainingDistances.GetComponent<RectTransform>().anchoredPosition = new Vector2(721.701f, -468);

            gunReloadSrc = gameUI.GetComponent<AudioSource>();
            zeroTime = false;
            watchedVideo = false;
            roundOver.SetActive(false);
            sceneImage.SetActive(true);
            currentScore = 0;
            shouldReload = true;
            videoAdMenu.SetActive(false);
            afterRewardVideo.SetActive(false);
            precisionTarget.SetActive(true);
            precisionTarget.GetComponent<SpriteRenderer>().sprite = targetGraphics[UnityEngine.Random.Range(0, targetGraphics.Length)];
            targetPreview.SetActive(true);
            starParticles.SetActive(true);
            precission = true;
          
            gun = Instantiate(weapons[ID]);
            gun.transform.localScale = new Vector2(1, 1);

            gunScript = gun.GetComponent<GunScript>();

            breathBar.SetActive(true);
            breathBar.transform.GetChild(0).gameObject.GetComponent<Animator>().speed = 1f;
            // Here numberOfBullets is one magazine and the record arrays are sized to it, though
            // FireBullet writes no record in training.
            numberOfBullets = gunScript.clipSize;
            requiredScore = 0;
            // The counter label gets fixed text turned 90 degrees; FireBullet leaves it unchanged
            // in training.
            bulletsLeft.text = "8";
            bulletsLeft.GetComponent<RectTransform>().eulerAngles = new Vector3(0,0,90);

            levelNameDisplay.text = "TRAINING";
            roundOverLevelName.text = "TRAINING";
            scoreDisplay.text = "0";

            scores = new float[numberOfBullets];
            hitOrMiss = new string[numberOfBullets];

            comboDisplay.transform.parent.GetComponent<Text>().text = "Required";
            comboDisplay.GetComponent<Text>().text = "0.00/0.00";
            gunShot = gunScript.gunShot;
            timerHolder.SetActive(false);
            updateTime = false;

            sceneImage.GetComponent<Image>().sprite = trainingModeBG;
            // Distance labels for each weapon class, longest at index 0 and shortest at index 4.
            // They must stay integer text for TrainingModeDistanceCalculation.
            if(levelScale == 1)
                {
                trainingModeDistanceButtons[4].transform.GetChild(0).GetComponent<Text>().text = "10";
                trainingModeDistanceButtons[3].transform.GetChild(0).GetComponent<Text>().text = "25";
                trainingModeDistanceButtons[2].transform.GetChild(0).GetComponent<Text>().text = "50";
                trainingModeDistanceButtons[1].transform.GetChild(0).GetComponent<Text>().text = "75";
                trainingModeDistanceButtons[0].transform.GetChild(0).GetComponent<Text>().text = "100";
            }
            else if (levelScale == 2)
            {
                trainingModeDistanceButtons[4].transform.GetChild(0).GetComponent<Text>().text = "50";
                trainingModeDistanceButtons[3].transform.GetChild(0).GetComponent<Text>().text = "75";
                trainingModeDistanceButtons[2].transform.GetChild(0).GetComponent<Text>().text = "100";
                trainingModeDistanceButtons[1].transform.GetChild(0).GetComponent<Text>().text = "150";
                trainingModeDistanceButtons[0].transform.GetChild(0).GetComponent<Text>().text = "200";
            }
            else
            {
                trainingModeDistanceButtons[4].transform.GetChild(0).GetComponent<Text>().text = "200";
                trainingModeDistanceButtons[3].transform.GetChild(0).GetComponent<Text>().text = "300";
                trainingModeDistanceButtons[2].transform.GetChild(0).GetComponent<Text>().text = "400";
                trainingModeDistanceButtons[1].transform.GetChild(0).GetComponent<Text>().text = "500";
                trainingModeDistanceButtons[0].transform.GetChild(0).GetComponent<Text>().text = "700";
            }


                // Same weapon wiring as the level path, except that gunShot is taken earlier and
                // no timer runs.
                recoil = gunScript.recoilMultiplier;
                staticClipSize = clipSize = gunScript.clipSize;
                gunBarrel = gunScript.gunBarrel.transform;
                canFire = true;

                chooseWeaponMenu.SetActive(false);

                gameUI.SetActive(true);

                shellEjectPos = gunScript.shellEjectPos;

                noAmmo = gunScript.noAmmo;

                gunShotSrc = gun.GetComponent<AudioSource>();
                gunFlash = gunScript.gunFlash;
                hasRafal = gunScript.rafal;
                gunFlash.transform.position = gunScript.gunBarrel.transform.position;
                fireRate = gunScript.fireRate;

                if (PlayerPrefs.GetInt("effects") == 0) { gunReloadSrc.mute = false; gunShotSrc.mute = false; roundOverSrc.mute = false; timer.gameObject.GetComponent<AudioSource>().mute = false; GetComponent<AudioSource>().mute = false; }
                else { gunReloadSrc.mute = true; gunShotSrc.mute = true; roundOverSrc.mute = true; timer.gameObject.GetComponent<AudioSource>().mute = true; GetComponent<AudioSource>().mute = true; }

                gameUI.GetComponent<Animator>().Play("StartRoundAnim", 0, 0);
                bulletMark.GetComponent<SpriteRenderer>().sortingOrder = 0;

                gunFlash.SetActive(false);

                if (hasRafal && !gunScript.onlyRafal)
                {
                    fireButton.enabled = false;
                    rafalFireToggle.gameObject.SetActive(true);
                }
                else if (hasRafal && gunScript.onlyRafal)
                {
                    fireButton.enabled = false;
                    rafalFireToggle.gameObject.SetActive(false);
                }
                else
                {
                    fireButton.enabled = true;
                    rafalFireToggle.gameObject.SetActive(false);
                }

                EnableRafal();
                clipSize = 0;
                UpdateBulletDisplay();
                bmarkSortOrder = 0;

            if (!Application.isEditor)
            {
                if (!_pro)
                {
                    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        jo.Call("HideBanner", string.Empty);
                    }
                }
            }
            // Starts at button 4, the shortest distance for the class.
            ReportSelectedWeaponToFlurry();
            TrainingModeDistanceCalculation(4);

        } // End if(TrainingMode)
    }





    /// <summary>
    /// Must be called before SelectWeapon. levelScale has to be 1, 2 or 3 for the distance formulas
    /// and level tables to apply.
    /// </summary>
    public void GetGunLevelScale(int _levelScale)
    {
        levelScale = _levelScale;
    }


    /// <summary>
    /// Locks every level button except the first. It then unlocks level i when the stored best on
    /// level i - 1 reaches that level's reqScore, and shows best scores for the unlocked levels.
    /// </summary>
    void CheckPrecisionLevelsScore()
    {
        // Child 3 of each level button is shown while the button is locked.
        for (int i = 1; i < bestScoreDisplay.Length; i++)
        {
            bestScoreDisplay[i].transform.parent.GetComponent<Button>().interactable = false;
            bestScoreDisplay[i].transform.parent.GetChild(3).gameObject.SetActive(true);
        }

        // Best-score keys join a prefix, the weapon index and the level index, for example
        // bestScoreGun5level0. A missing key reads 0, which is shown as blank.
        if (!hardMode)
            currScore = PlayerPrefs.GetFloat("bestScoreGun" + selectedWeapon + "level" + 0);
        else
            currScore = PlayerPrefs.GetFloat("bestScoreGunHard" + selectedWeapon + "level" + 0);
        if (currScore != 0)
        {
            bestScoreDisplay[0].text = currScore.ToString("0.00");
        }
        else
        {
            bestScoreDisplay[0].text = string.Empty;
        }

        levels = new PrecisionLevel[1];

        if (levels.Length > 0)
        {
            Array.Clear(levels, 0, levels.Length);
        }

        // The pistol and rifle tables use the taller list and show entries from 30 up; the sniper
        // table uses the shorter list and hides them. Entry 49 is the test for whether that upper
        // block is showing.
        if (levelScale == 1)
        {
            levels = GameModeSelection.pistolLevels;

            distanceDisplays[0].transform.parent.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(868, 1557);

            if (!distanceDisplays[49].gameObject.activeInHierarchy)
            {
                for (int i = 30; i < distanceDisplays.Length; i++)
                {
                    distanceDisplays[i].transform.parent.gameObject.SetActive(true);
                }

            }


        }
        else if (levelScale == 2)
        {
            levels = GameModeSelection.rifleLevels;

            distanceDisplays[0].transform.parent.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(868, 1557);

            if (!distanceDisplays[49].gameObject.activeInHierarchy)
            {
                for (int i = 30; i < distanceDisplays.Length; i++)
                {
                    distanceDisplays[i].transform.parent.gameObject.SetActive(true);
                }
            }
        }
        else if (levelScale == 3)
        {
            levels = GameModeSelection.sniperLevels;


            distanceDisplays[0].transform.parent.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(868, 941);

            if (distanceDisplays[49].gameObject.activeSelf)
            {
                for (int i = 30; i < distanceDisplays.Length; i++)
                {
                    distanceDisplays[i].transform.parent.gameObject.SetActive(false);
                }
            }
        }
        // Distances are shown with an m suffix.
        distanceDisplays[0].text = string.Empty + levels[0].targetDistance + "m";

        if (!hardMode)
        {
            for (int i = 1; i < levels.Length; i++)
            {
                bestScoreDisplay[i].text = string.Empty;
                distanceDisplays[i].text = string.Empty + levels[i].targetDistance + "m";

                // Example: level index 3 needs 80 and its stored best is 82.5, so the button for
                // index 4 becomes interactable and shows its own best if that is nonzero. The loop
                // runs to levels.Length, so bestScoreDisplay and distanceDisplays need at least
                // that many entries.
                if (PlayerPrefs.GetFloat("bestScoreGun" + selectedWeapon + "level" + (i - 1)) >= levels[i - 1].reqScore)
                {
                    bestScoreDisplay[i].transform.parent.GetComponent<Button>().interactable = true;
                    bestScoreDisplay[i].transform.parent.GetChild(3).gameObject.SetActive(false);
                    currScore = PlayerPrefs.GetFloat("bestScoreGun" + selectedWeapon + "level" + i);
                    if (currScore != 0)
                    {
                        bestScoreDisplay[i].text = currScore.ToString("0.00");
                    }
                }
            }
        }
        else
        {
            for (int i = 1; i < levels.Length; i++)
            {
                bestScoreDisplay[i].text = string.Empty;
                distanceDisplays[i].text = string.Empty + levels[i].targetDistance + "m";

                if (PlayerPrefs.GetFloat("bestScoreGunHard" + selectedWeapon + "level" + (i - 1)) >= levels[i - 1].reqScore)
                {
                    bestScoreDisplay[i].transform.parent.GetComponent<Button>().interactable = true;
                    bestScoreDisplay[i].transform.parent.GetChild(3).gameObject.SetActive(false);
                    currScore = PlayerPrefs.GetFloat("bestScoreGunHard" + selectedWeapon + "level" + i);
                    if (currScore != 0)
                    {
                        bestScoreDisplay[i].text = currScore.ToString("0.00");
                    }
                }
            }
        }

        // Progress achievements and totals are reported after each refresh.
        ReporScoreToPlayServices();

    }

    /// <summary>
    /// Handles one trigger pull from the fire button, Space, the automatic loop or the timer's
    /// timeout. Effects run on every pull that passes canFire, scoring only while the level has
    /// rounds left, and the magazine count drops on every pull that passes.
    /// </summary>
    public void FireBullet()
    {
        if (canFire)
        {
            // The timeout shot, marked by zeroTime, skips all effects.
            if (!zeroTime)
            {
                scoreDisplay.color = defaultScoreColor;
                bShell = Instantiate(bulletShell, shellEjectPos.position, Quaternion.identity);
                // The shell ejects right and up: a horizontal factor of 0.75 to 1.5 plus a unit
                // upward part, times an impulse of 16 to 18. It is destroyed after 1 s.
                bShell.GetComponent<Rigidbody2D>().AddForce((Vector2.right * UnityEngine.Random.Range(0.75f, 1.5f) + Vector2.up) * UnityEngine.Random.Range(16f, 18f), ForceMode2D.Impulse);

                Destroy(bShell, 1f);

                // Weapon 14 gets no shell-falling sound; for the others it plays 0.5 s after the
                // shot.
                if (selectedWeapon != 14)
                {
                    Invoke("PlayBulletFallingAudio", 0.5f);
                }
                // PlayOneShot lets rapid shots overlap instead of cutting each other off.
                GetComponent<AudioSource>().PlayOneShot(gunShot);

                gunFlash.SetActive(true);

                smokeParticles.transform.position = new Vector3(gunBarrel.position.x, gunBarrel.position.y, -5);
                smokeParticles.Emit(UnityEngine.Random.Range(2, 5));

                // DeactivateFlash hides the flash after this frame and restores the score colour a
                // few frames later.
                StartCoroutine("DeactivateFlash");
            }

            if (numberOfBullets > 0)
            {

                // Android feedback for each scored shot: vibration when vibrationOn is 0, and the
                // Flash call when flashOn is 1 outside training.
                if (!Application.isEditor && vibrationOn == 0)
                {
                    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        jo.Call("Vibrate", string.Empty);
                    }
                }

                if (!Application.isEditor && flashOn == 1 && !trainingMode)
                {
                    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        jo.Call("Flash", string.Empty);
                    }
                }

                // Sniper-tagged guns lock firing and play the bolt sound between shots. On the
                // last round of a magazine, when clipSize is 1, the reload further down follows
                // instead.
                if(gun.tag == "Sniper" && clipSize != 1)
                {
                    canFire = false;
                    gunScript.PlaySniperReloadSound();
                }


                numberOfBullets--;
                if(!trainingMode)
                    bulletsLeft.text = numberOfBullets.ToString();
                // The hit test is effectively a single point at the barrel position. Only a
                // collider named "PrecisionTarget" scores the round; any other is handed the hit.
                Collider2D col = Physics2D.OverlapCircle(gunBarrel.position, 0.001f);

                if (col != null)
                {
                    // Incremented on any collider hit, whether it is the target or not.
                    bmarkSortOrder++;

                    if (col.name == "PrecisionTarget" && !zeroTime)
                    {
                        // The mark keeps the target's z and is parented to the target so it
                        // follows the target's movement. Round resets destroy target children from
                        // index 2 on, so the first two children are permanent.
                        bmark = Instantiate(bulletMark, new Vector3(gunBarrel.position.x, gunBarrel.position.y, col.gameObject.transform.position.z), Quaternion.identity);
                        bmark.transform.SetParent(precisionTarget.transform);
                        bmark.transform.localScale = new Vector2(1.5f, 1.5f);
                        bmark.GetComponent<SpriteRenderer>().sprite = bulletMarkGraphics[UnityEngine.Random.Range(0, bulletMarkGraphics.Length)];
                        bmark.GetComponent<SpriteRenderer>().sortingOrder = bmarkSortOrder;

                        // The score falls linearly from 10 at the centre to 0 at a distance equal
                        // to the collider's horizontal extent. With extents.x 0.5, a hit 0.05 from
                        // the centre scores 10 - 0.05 / 0.5 * 10 = 9.00, and 0.5 or farther counts
                        // as a miss.
                        hitValue = 10 - Vector2.Distance(gunBarrel.position, col.bounds.center) / col.bounds.extents.x * 10;

                        if (hitValue > 0)
                        {
                            scoreDisplay.text = hitValue.ToString("0.00");
                            scoreDisplay.color = Color.green;
                            currentScore += hitValue;

                            // Hits above 9 pulse the backdrop.
                            if (hitValue > 9)
                            {
                                ScaleBg();
                            }
                            if (!trainingMode)
                            {
                                scores[scoreCtrl] = hitValue;
                                hitOrMiss[scoreCtrl] = "HIT";
                            }
                            // The progress label shows running/required, for example 42.37/85.00.
                            comboDisplay.GetComponent<Text>().text = currentScore.ToString("0.00") + "/" + requiredScore.ToString("0.00");
                        }
                        else
                        {
                            scoreDisplay.text = "0";
                            if (!trainingMode)
                            {
                                scores[scoreCtrl] = 0;
                                hitOrMiss[scoreCtrl] = "MISS";
                            }
                        }
                    }
                    // Any other collider is an arcade target, which takes the hit itself.
                    else if (!zeroTime)
                    {
                        col.SendMessage("ReduceHP", SendMessageOptions.DontRequireReceiver);
                    }
                }
                else if (!zeroTime)
                {

                    // No collider under the barrel counts as a miss.
                    scoreDisplay.text = "MISS";
                    scoreDisplay.color = Color.red;
                    if (!trainingMode)
                    {
                        scores[scoreCtrl] = 0;
                        hitOrMiss[scoreCtrl] = "MISS";
                    }
                }

                // Last round of a level: build the round-over list, report achievements, save the
                // best score and choose between ending the round and the reward offer.
                if (numberOfBullets == 0 && !trainingMode)
                {
                    fireRafal = false;
                    StopCoroutine(FireRafal());
                    bulletsLeft.text = string.Empty;
                    roundOverCurrentScoreDisplay.text = currentScore.ToString("0.00");
                    roundOverReqScoreDisplay.text = requiredScore.ToString("0.00");
                    // Each row is 49 units tall, so 10 rounds give a 332 by 490 list.
                    scoreHolder.GetComponent<RectTransform>().sizeDelta = new Vector2(332, scores.Length * 49);

                    for (int t = 0; t < scoreHolder.transform.childCount; t++)
                    {
                        scoreHolder.transform.GetChild(t).gameObject.SetActive(false);
                    }

                    int veryhigh = 0;

                    for (int i = 0; i < scores.Length; i++)
                    {

                        // scoreHolder needs at least scores.Length children, which is two more
                        // after a video bonus; rows beyond that count stay hidden.
                        scoreHolder.transform.GetChild(i).gameObject.SetActive(true);
                        scoreHolder.transform.GetChild(i).GetComponent<Text>().color = defaultTextColor;

                        // Numbers below 10 get a leading zero, so rows read 01 to 09 and then 10.
                        if (i < 9)
                        {
                            scoreHolder.transform.GetChild(i).GetComponent<Text>().text = string.Empty + 0 + (i + 1) + "\t-\t" + scores[i].ToString("0.00") + "\t\t-\t\t" + hitOrMiss[i];
                            scoreHolder.transform.GetChild(i).GetComponent<Text>().color = defaultTextColor;
                        }
                        else
                        {
                            scoreHolder.transform.GetChild(i).GetComponent<Text>().text = string.Empty + (i + 1) + "\t-\t" + scores[i].ToString("0.00") + "\t\t-\t\t" + hitOrMiss[i];
                        }

                        // Scores of 9.5 and up count as very high. Exact 10 and 9.99 each trigger
                        // their own achievement, compared on the unrounded float.
                        if (scores[i] >= 9.5f)
                        {
                            veryhigh++;
                            if (scores[i] == 10)
                            {
                                if (!hardMode)
                                    PlayServicesScript.Get10_00Score();
                                else
                                    PlayServicesHard.Hard_Get10_00Score();
                            }
                            else if (scores[i] == 9.99f)
                            {
                                if (!hardMode)
                                    PlayServicesScript.Get9_99Score();
                                else
                                    PlayServicesHard.Hard_Get9_99Score();
                            }
                        }
                    }

                    // The last two rows, the bonus shots, are tinted red.
                    if (watchedVideo)
                    {
                        scoreHolder.transform.GetChild(scores.Length - 1).GetComponent<Text>().color = Color.red;
                        scoreHolder.transform.GetChild(scores.Length - 2).GetComponent<Text>().color = Color.red;

                    }

                    if (!hardMode)
                    {
                        PlayServicesScript.ReportVeryHighHit(veryhigh);
                        PlayServicesScript.ReportFiredBullets(scores.Length);
                    }
                    else
                    {
                        PlayServicesHard.Hard_ReportVeryHighHit(veryhigh);
                        PlayServicesHard.Hard_ReportFiredBullets(scores.Length);
                    }
                    // Target movement stops at round end; ClaimBonusAfterVideo restarts it for
                    // moving-target levels.
                    precisionTarget.GetComponent<PrecisionTargetScript>().StopAllCoroutines();
                    rafalFireToggle.gameObject.SetActive(false);
                    updateTime = false;

                    // The total is rounded to two places before comparing, so it matches what the
                    // list shows: 84.996 becomes 85.00 and meets a requirement of 85.
                    currentScore = (float)Math.Round(currentScore, 2);

                    // A pass saves the score only if it beats the stored best for this weapon,
                    // level and mode. An exact match with the requirement also triggers the
                    // exact-score achievement.
                    if (currentScore >= requiredScore)
                    {
                        if (currentScore == requiredScore)
                        {
                            if (!hardMode)
                                PlayServicesScript.GetExactScore();
                            else
                                PlayServicesHard.Hard_GetExactScore();
                        }
                        if (!hardMode)
                        {
                            if (currentScore > PlayerPrefs.GetFloat("bestScoreGun" + selectedWeapon + "level" + precisionLevelID))
                            {
                                PlayerPrefs.SetFloat("bestScoreGun" + selectedWeapon + "level" + precisionLevelID, currentScore);
                            }
                        }
                        else
                        {
                            if (currentScore > PlayerPrefs.GetFloat("bestScoreGunHard" + selectedWeapon + "level" + precisionLevelID))
                            {
                                PlayerPrefs.SetFloat("bestScoreGunHard" + selectedWeapon + "level" + precisionLevelID, currentScore);
                            }
                        }

                        levelStatusDisplay.text = "MISSION COMPLETED";
                        levelStatusDisplay.color = Color.green;
                        nextButton.GetComponent<Button>().interactable = true;
                    }
                    else
                    {
                        // After a failure, the Next button is enabled only if the score still
                        // meets the level table's reqScore.
                        if (currentScore >= levels[precisionLevelID].reqScore)
                        {
                            nextButton.GetComponent<Button>().interactable = true;
                        }
                        else
                        {
                            nextButton.GetComponent<Button>().interactable = false;
                        }
                        numberOfFails++;
                        levelStatusDisplay.text = "MISSION FAILED";
                        levelStatusDisplay.color = Color.red;
                        ReportLevelFailsToFlurry();
                        if (!hardMode)
                            PlayServicesScript.ReportFail();
                        else
                            PlayServicesHard.Hard_ReportFail();
                    }

                    // A second failure with a reward video available, outside _pro, leaves the
                    // round open with the offer shown. The breath animation is frozen and the fire
                    // button disabled, so that ClaimBonusAfterVideo or SkipWatchingVideo can
                    // finish the round.
                    if (numberOfFails >= 2 && hasRewardVideo && !_pro)
                    {
                        watchedVideo = false;
                        shouldReload = false;
                        numberOfFails = 0;
                        videoAdMenu.SetActive(true);
                        if (levels[precisionLevelID].useTimer)
                        {
                            bonusTimeText1.SetActive(true);
                        }
                        else
                        {
                            bonusTimeText1.SetActive(false);
                        }
                        breathBar.transform.GetChild(0).GetComponent<Animator>().enabled = false;
                        fireButton.interactable = false;
                    }
                    else
                    {
                        // Otherwise the round ends: the end animation plays, auto-reload is turned
                        // off, the weapon is lowered and the interstitial counter advances.
                        gameUI.GetComponent<Animator>().Play("EndRoundAnim", 0, 0);
                        shouldReload = false;
                        StartCoroutine("HideWeapon");
                        ReklameSet1();
                    }
                }

                // Advanced in training too, where no record is kept.
                scoreCtrl++;
                // Kick: the gun jumps up by a random 0.5 to 1 times recoil, for example 0.8 x 1.5
                // = 1.2 units, and AfterRecoil brings it back. The running AfterRecoil is stopped
                // by name before the new one starts.
                float yOffset = UnityEngine.Random.Range(0.5f, 1f);
                StopCoroutine("AfterRecoil");
                gun.transform.position += new Vector3(0, yOffset * recoil, 0);
                StartCoroutine("AfterRecoil", yOffset);
            }
            // The magazine count drops even on the timeout shot. When it reaches 0, firing locks
            // and a reload starts, unless the round has ended or the gun is gone.
            clipSize--;
            if (clipSize == 0)
            {
                canFire = false;
                if (gun != null && shouldReload)
                {
                    ReloadWeapon();
                }
            }

        }
        else if (!canFire && !reloading && playNoAmmoAudio)
        {
            // Empty trigger pulls while not reloading play the noAmmo click at most once a second.
            playNoAmmoAudio = false;
            GetComponent<AudioSource>().PlayOneShot(noAmmo);
            StartCoroutine(EnableNoAmmoAudio());
        }
        // The display is refreshed on every call, whether the shot was allowed or not.
        UpdateBulletDisplay();
    }

    /// <summary>
    /// Re-arms the empty click one second after it played.
    /// </summary>
    IEnumerator EnableNoAmmoAudio()
    {
        yield return new WaitForSeconds(1f);
        playNoAmmoAudio = true;
    }

    /// <summary>
    /// Starts the automatic-fire loop on press. hasRafal is false unless the automatic toggle is
    /// on.
    /// </summary>
    public void StartRafal()
    {
        if (hasRafal)
        {
            fireRafal = true;
            StartCoroutine(FireRafal());
        }
    }

    /// <summary>
    /// Setting fireRafal false ends the FireRafal loop after its current wait.
    /// </summary>
    public void StopRafal()
    {
        if (hasRafal)
        {
            fireRafal = false;
            StopCoroutine(FireRafal());
        }
    }

    /// <summary>
    /// Calls FireBullet every fireRate seconds while fireRafal stays true. FireBullet applies its
    /// own canFire check, so an empty or reloading gun only clicks.
    /// </summary>
    IEnumerator FireRafal()
    {
        while (fireRafal)
        {
            FireBullet();
            yield return new WaitForSeconds(fireRate);
        }

    }

    /// <summary>
    /// Toggle handler, also called at round setup. For guns with automatic fire it forces the
    /// toggle on for automatic-only guns, makes hasRafal follow the toggle, and disables the fire
    /// button while automatic fire is on. Other guns keep the hasRafal value copied in
    /// SelectWeapon.
    /// </summary>
    public void EnableRafal()
    {
        GetComponent<AudioSource>().clip = nextButtonAudio;
        GetComponent<AudioSource>().Play();

        if (gunScript.rafal || gunScript.onlyRafal)
        {
            if (gunScript.onlyRafal)
            {
                rafalFireToggle.isOn = true;
            }
            hasRafal = rafalFireToggle.isOn;
            fireButton.enabled = !rafalFireToggle.isOn;
        }
    }


    /// <summary>
    /// Locks firing and the reload button, then, if the gun is showing, hands the reload to
    /// GunScript through ReloadW. For a hidden gun only the locks apply.
    /// </summary>
    public void ReloadWeapon()
    {
        playNoAmmoAudio = true;
        canFire = false;
        reloadButton.interactable = false;

        if (gun.activeSelf)
        {
            gun.GetComponent<GunScript>().goDown = true;
            gun.GetComponent<GunScript>().reloading = true;
            reloading = true;
            gun.GetComponent<GunScript>().ReloadW();

        }
    }

    /// <summary>
    /// Public completion hook for a reload. In precision mode the magazine refills to the smaller
    /// of capacity and rounds left: capacity 7 with 3 left gives 3. With none left, clipSize keeps
    /// its value.
    /// </summary>
    public void ReloadFinished()
    {

        if (precission)
        {
            if (numberOfBullets > 0)
            {
                if (numberOfBullets < staticClipSize)
                {
                    clipSize = numberOfBullets;
                }
                else
                {
                    clipSize = staticClipSize;
                }
            }
        }
        else
        {
            clipSize = staticClipSize;
        }
        canFire = true;
        reloading = false;
        if (gun != null)
        {
            gun.GetComponent<GunScript>().reloading = false;
        }
        UpdateBulletDisplay();
        reloadButton.interactable = true;
    }

    /// <summary>
    /// Shows the magazine as current / capacity, for example 5 / 7.
    /// </summary>
    public void UpdateBulletDisplay()
    {
        bulletDisplay.text = string.Empty + clipSize + " / " + staticClipSize;
    }

    /// <summary>
    /// Hides the flash after the current frame ends and gives it a random scale of 0.4 to 0.55 for
    /// the next shot. Two frames later, the score colour set by FireBullet returns to the default.
    /// </summary>
    IEnumerator DeactivateFlash()
    {

        yield return new WaitForEndOfFrame();
        float tmpscale = UnityEngine.Random.Range(0.4f, 0.55f);
        gunFlash.transform.localScale = new Vector2(tmpscale, tmpscale);
        gunFlash.SetActive(false);
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        scoreDisplay.color = defaultScoreColor;
    }

    /// <summary>
    /// Arcade-style scoring: a nonzero cValue raises combo up to a cap of 9, and zero resets it.
    /// The score grows by combo times sValue, so combo 3 with sValue 10 adds 30. It writes to the
    /// same labels the precision round uses.
    /// </summary>
    public void ChangeComboAndScore(int cValue, int sValue)
    {
        if (cValue == 0)
        {
            combo = 0;
        }
        else
        {
            if (combo < 9)
            {
                combo++;
            }
        }
        score = score + (combo * sValue);

        comboDisplay.text = combo.ToString();
        scoreDisplay.text = score.ToString();
    }

    /// <summary>
    /// Restarts the same level with the same weapon. It clears the marks, the record and the gun,
    /// then calls SelectWeapon while passSelectWeapon is still true.
    /// </summary>
    public void Replay()
    {
            precisionTarget.transform.position = new Vector3(0, precisionTarget.transform.position.y, 1);
            // After the first failure, checks whether a reward video is ready, so that the offer
            // at the second failure knows whether it can appear.
            if (numberOfFails == 1 && !_pro)
            {
                hasRewardVideo = GameModeSelection.DaLiImaVideo();
            }
            watchedVideo = false;
            videoAdMenu.SetActive(false);
            afterRewardVideo.SetActive(false);
            GameModeSelection.trackButtonClicks++;
            starParticles.SetActive(false);
            breathBar.SetActive(false);
            Destroy(gun);
            // Children 0 and 1 of the target are kept; every child after them is a bullet mark.
            for (int i = 2; i < precisionTarget.transform.childCount; i++)
            {
                Destroy(precisionTarget.transform.GetChild(i).gameObject);
            }
            scoreHolder.GetComponent<RectTransform>().anchoredPosition = new Vector2(166.75f, -858);
            roundOver.GetComponent<RectTransform>();
            roundOver.SetActive(false);
            Array.Clear(scores, 0, scores.Length);
            currentScore = 0;
            scoreCtrl = 0;
            SelectWeapon(selectedWeapon);
            updateTime = false;
            zeroTime = false;
            GetComponent<AudioSource>().clip = nextButtonAudio;
            GetComponent<AudioSource>().Play();
            EnableRafal();
    }

    /// <summary>
    /// Clears the round and opens the next level's notification with the same weapon. The list rows
    /// hidden here use the finished level's ammo count.
    /// </summary>
    public void PlayNextPrecisionLevel()
    {
        videoAdMenu.SetActive(false);
        afterRewardVideo.SetActive(false);
        numberOfFails = 0;
        watchedVideo = false;
        starParticles.SetActive(false);
        updateTime = false;
        zeroTime = false;
        sceneImage.SetActive(false);
        scoreHolder.GetComponent<RectTransform>().anchoredPosition = new Vector2(166.75f, -858);
        for (int i = 2; i < precisionTarget.transform.childCount; i++)
        {
            Destroy(precisionTarget.transform.GetChild(i).gameObject);
        }

        precisionTarget.transform.position = new Vector3(precisionTarget.transform.position.x, precisionTarget.transform.position.y, 1);

        Array.Clear(scores, 0, scores.Length);
        currentScore = 0;
        scoreCtrl = 0;

        scoreHolder.GetComponent<RectTransform>().sizeDelta = new Vector2(332, 0);

        for (int i = 0; i < levels[precisionLevelID].numberOfAmmo; i++)
        {
            scoreHolder.transform.GetChild(i).gameObject.SetActive(false);
        }

        GetComponent<AudioSource>().clip = nextButtonAudio;
        GetComponent<AudioSource>().Play();

        GameModeSelection.trackButtonClicks++;
        SelectPrecisionLevel(precisionLevelID + 1);
    }

    /// <summary>
    /// Saves the slider value under the key that OnEnable reads.
    /// </summary>
    public void ChangeSensitivity()
    {
        PlayerPrefs.SetFloat("sensitivity", sensitivitySlider.value);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Waits until GunScript reports its start reload done, then ticks about once per second while
    /// updateTime holds. The tick is skipped while the settings menu is open, which pauses the
    /// countdown but keeps the 1 s waits running.
    /// </summary>
    IEnumerator TimeCoroutine()
    {
        zeroTime = false;

        while (gunScript.startReloadFinished == false)
        {
            yield return new WaitForEndOfFrame();
        }
        updateTime = true;
        while (updateTime)
        {

            if (!settingsMenu.activeSelf)
            {
                time--;
                timer.text = time.ToString();
                // Below 6 s, each tick beeps and turns the timer red for two frames.
                if (time < 6)
                {
                    timer.GetComponent<AudioSource>().Play();
                    timer.color = Color.red;
                    yield return new WaitForEndOfFrame();
                    yield return new WaitForEndOfFrame();
                    timer.color = defaultScoreColor;

                    // At 0 the level is cut to a single round and one timeout shot is fired. That
                    // shot scores nothing and takes numberOfBullets to 0, which ends the round,
                    // and the round end clears updateTime.
                    if (time == 0)
                    {
                        numberOfBullets = 1;
                        zeroTime = true;
                        canFire = true;
                        FireBullet();
                    }
                }
            }

            yield return new WaitForSeconds(1f);
        }
    }

    /// <summary>
    /// Reports progress to Play Games. A weapon whose best on level index 49 is nonzero unlocks a
    /// last-level achievement chosen by its recoilMultiplier of 0.5, 1 or 1.5. Weapons with a
    /// nonzero level-0 best are counted, and the every-weapon achievement fires whenever the count
    /// equals the threshold during the loop.
    /// </summary>
    void ReporScoreToPlayServices()
    {
        float totalScore = 0;
        int unlockWithEveryWeapon = 0;
        if (!hardMode)
        {
            for (int i = 0; i < weapons.Length; i++)
            {
                if (PlayerPrefs.GetFloat("bestScoreGun" + i + "level" + 49) != 0)
                {
                    if (weapons[i].GetComponent<GunScript>().recoilMultiplier == 0.5f)
                    {
                        PlayServicesScript.PlayLastLevelWithSniper();
                    }
                    else if (weapons[i].GetComponent<GunScript>().recoilMultiplier == 1)
                    {
                        PlayServicesScript.PlayLastLevelWithRifle();
                    }
                    else if (weapons[i].GetComponent<GunScript>().recoilMultiplier == 1.5f)
                    {
                        PlayServicesScript.PlayLastLevelWithGun();
                    }
                }

                if (PlayerPrefs.GetFloat("bestScoreGun" + i + "level" + 0) != 0)
                {
                    unlockWithEveryWeapon++;
                }

                if (!_pro)
                {
                    // The threshold is weapons.Length - 5 outside _pro and weapons.Length in _pro,
                    // so 15 or 20 with 20 weapons.
                    if (unlockWithEveryWeapon == weapons.Length - 5)
                    {
                        PlayServicesScript.PlayWithEveryWeapon();
                    }
                }
                else if (unlockWithEveryWeapon == weapons.Length)
                {
                    PlayServicesScript.PlayWithEveryWeapon();
                }
            }
        }
        else
        {
            for (int i = 0; i < weapons.Length; i++)
            {
                if (PlayerPrefs.GetFloat("bestScoreGunHard" + i + "level" + 49) != 0)
                {
                    if (weapons[i].GetComponent<GunScript>().recoilMultiplier == 0.5f)
                    {
                        PlayServicesHard.Hard_PlayLastLevelWithSniper();
                    }
                    else if (weapons[i].GetComponent<GunScript>().recoilMultiplier == 1)
                    {
                        PlayServicesHard.Hard_PlayLastLevelWithRifle();
                    }
                    else if (weapons[i].GetComponent<GunScript>().recoilMultiplier == 1.5f)
                    {
                        PlayServicesHard.Hard_PlayLastLevelWithGun();
                    }
                }

                if (PlayerPrefs.GetFloat("bestScoreGunHard" + i + "level" + 0) != 0)
                {
                    unlockWithEveryWeapon++;
                }

                if (!_pro)
                {
                    if (unlockWithEveryWeapon == weapons.Length - 5)
                    {
                        PlayServicesHard.Hard_PlayWithEveryWeapon();
                    }
                }
                else if (unlockWithEveryWeapon == weapons.Length )
                {
                    PlayServicesHard.Hard_PlayWithEveryWeapon();
                }
            }

        }

        
        

        // On device, sums every weapon's best scores over levels.Length levels of the current
        // table. The sum is reported as a float and as hundredths: 1234.567 rounds to 1234.57 and
        // is sent as 123457.
        if (!Application.isEditor)
        {
            if (!hardMode)
            {
                for (int i = 0; i < weapons.Length; i++)
                {
                    for (int j = 0; j < levels.Length; j++)
                    {
                        totalScore += PlayerPrefs.GetFloat("bestScoreGun" + i + "level" + j);
                    }
                }
                PlayServicesScript.ReportTotalScore(totalScore);
                totalScore = (float)Math.Round((decimal)totalScore, 2);
                int totalScoreToInt = Convert.ToInt32(totalScore * 100);
                PlayServicesScript.ReportNormalScore(totalScoreToInt);
            }
            else
            {
                for (int i = 0; i < weapons.Length; i++)
                {
                    for (int j = 0; j < levels.Length; j++)
                    {
                        totalScore += PlayerPrefs.GetFloat("bestScoreGunHard" + i + "level" + j);
                    }
                }
                PlayServicesHard.Hard_ReportTotalScore(totalScore);
                totalScore = (float)Math.Round((decimal)totalScore, 2);
                int totalScoreToInt = Convert.ToInt32(totalScore * 100);
                PlayServicesHard.Hard_ReportNormalScore(totalScoreToInt);
            }
        }
    }

    /// <summary>
    /// Asks the Android activity to show the banner, outside the editor and only when not _pro.
    /// </summary>
    public void ShowBanner()
    {
        if (!Application.isEditor)
        {
            if (!_pro)
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("ShowBanner", string.Empty);
                }
            }
        }
    }

    /// <summary>
    /// Leaves whatever is open for the main menu. It stops the round coroutines and the timer,
    /// clears round data, destroys the gun, reports progress and clears the clouds. The later block
    /// hides every menu, so the method ends on the main menu whichever branch ran.
    /// </summary>
    public void Home()
    {
        canFire = false;
        updateTime = false;
        zeroTime = false;
        StopCoroutine("DeactivateFlash");
        StopCoroutine("HideWeapon");
        StopCoroutine("AfterRecoil");

        if (roundOver.activeSelf)
        {
            roundOver.SetActive(false);
            selectPrecisionLevels.SetActive(true);
            updateTime = false;
            zeroTime = false;
            scoreHolder.GetComponent<RectTransform>().anchoredPosition = new Vector2(166.75f, -858);
            // Removes the bullet marks, keeping the target's first two children.
            for (int i = 2; i < precisionTarget.transform.childCount; i++)
            {
                Destroy(precisionTarget.transform.GetChild(i).gameObject);
            }

            precisionTarget.transform.position = new Vector3(precisionTarget.transform.position.x, precisionTarget.transform.position.y, 1);

            Array.Clear(scores, 0, scores.Length);
            currentScore = 0;
            scoreCtrl = 0;
            starParticles.SetActive(false);

            scoreHolder.GetComponent<RectTransform>().sizeDelta = new Vector2(332, 0);

            // The number of rows to hide comes from the current level's ammo.
            for (int i = 0; i < levels[precisionLevelID].numberOfAmmo; i++)
            {
                scoreHolder.transform.GetChild(i).gameObject.SetActive(false);
            }
            passSelectWeapon = true;
            ShowBanner();
        }
        if (gameUI.activeSelf)
        {
            gameUI.SetActive(false);
            selectPrecisionLevels.SetActive(true);
            chooseWeaponMenu.SetActive(false);
            precisionTarget.SetActive(false);
            passSelectWeapon = false;
            starParticles.SetActive(false);
            Array.Clear(scores, 0, scores.Length);
            currentScore = 0;
            scoreCtrl = 0;
            for (int i = 2; i < precisionTarget.transform.childCount; i++)
            {
                Destroy(precisionTarget.transform.GetChild(i).gameObject);
            }
        }
        if(gameUI.activeSelf && trainingMode)
        {
            chooseWeaponMenu.SetActive(true);
            gameUI.SetActive(false);
            precisionTarget.SetActive(false);
            passSelectWeapon = false;
            starParticles.SetActive(false);
            Array.Clear(scores, 0, scores.Length);
            currentScore = 0;
            scoreCtrl = 0;
            for (int i = 2; i < precisionTarget.transform.childCount; i++)
            {
                Destroy(precisionTarget.transform.GetChild(i).gameObject);
            }
            Destroy(gun); 
            CheckPrecisionLevelsScore();
            ShowBanner();
        }
        settingsMenu.SetActive(false);
        gameUI.SetActive(false);
        infoMenu.SetActive(false);
        moreApps.SetActive(false);
        exitMenu.SetActive(false);
        notificationMenu.SetActive(false);
        chooseWeaponMenu.SetActive(false);
        selectPrecisionLevels.SetActive(false);

        roundOver.SetActive(false);

        if (gun != null)
        {
            Destroy(gun);
        }
        numberOfFails = 0;
        watchedVideo = false;
        GameModeSelection.trackButtonClicks++;
        ReporScoreToPlayServices();
        ShowBanner();
        ClickAudio();
        cloudManager.GetComponent<CloudManagerScript>().ClearSkies();
        mainMenu.SetActive(true);
    }

    /// <summary>
    /// Handler for Escape and the back button. It checks overlays in a fixed order and closes the
    /// first one found open, so a settings menu over a round closes before the round is left. The
    /// last branch leaves a round, the level list or the notification.
    /// </summary>
    public void BackButton()
    {
        GetComponent<AudioSource>().clip = nextButtonAudio;
        GetComponent<AudioSource>().Play();
        // Menu music follows the music toggle on every back press.
        if (musicToggle.isOn)
            menuMusic.mute = false;
        else
            menuMusic.mute = true;

        if (freeOffersMenu.activeSelf)
        {
            freeOffersMenu.SetActive(false);
        }
        else if (rateMenu.activeSelf)
        {
            FindObjectOfType<UIScript>().RateLater();
        }
        else if (settingsMenu.activeSelf)
        {
            settingsMenu.SetActive(false);
            if (!gameUI.activeSelf)
            {
                ShowBanner();
            }
        }
        else if (infoMenu.activeSelf)
        {
            infoMenu.SetActive(false);
            ShowBanner();
        }
        else if (moreApps.activeSelf)
        {
            moreApps.SetActive(false);
            mainMenu.SetActive(true);
            ShowBanner();
        }
        else if(gameUI.activeSelf && trainingMode)
        {
            // A training round returns to the weapon menu, and its gun is destroyed.
            chooseWeaponMenu.SetActive(true);
            gameUI.SetActive(false);
            precisionTarget.SetActive(false);
            passSelectWeapon = false;
            Array.Clear(scores, 0, scores.Length);
            currentScore = 0;
            scoreCtrl = 0;
            for (int i = 2; i < precisionTarget.transform.childCount; i++)
            {
                Destroy(precisionTarget.transform.GetChild(i).gameObject);
            }
            Destroy(gun);
            CheckPrecisionLevelsScore();
            ShowBanner();
        }
        else if (exitMenu.activeSelf)
        {
            mainMenu.SetActive(true);
            exitMenu.SetActive(false);
            ShowBanner();
        }
        else if (mainMenu.activeSelf)
        {
            exitMenu.SetActive(true);
            mainMenu.SetActive(false);
        }
        else if (chooseWeaponMenu.activeSelf)
        {
            mainMenu.SetActive(true);
            chooseWeaponMenu.SetActive(false);
            ShowBanner();
        }
        else if (afterRewardVideo.activeSelf)
        {
            // Back on the post-video panel claims the bonus; on the offer itself it declines the
            // offer.
            afterRewardVideo.SetActive(false);
            ClaimBonusAfterVideo();
        }
        else if (videoAdMenu.activeSelf)
        {
            SkipWatchingVideo();
        }
        else
        {
            StopCoroutine("DeactivateFlash");
            StopCoroutine("HideWeapon");
            StopCoroutine("AfterRecoil");
            starParticles.SetActive(false);
            sceneImage.SetActive(false);
            // A finished round returns to the level list with round data cleared and
            // passSelectWeapon set to true, so the next SelectWeapon call starts a round.
            if (roundOver.activeSelf)
            {
                roundOver.SetActive(false);
                selectPrecisionLevels.SetActive(true);
                updateTime = false;
                zeroTime = false;
                scoreHolder.GetComponent<RectTransform>().anchoredPosition = new Vector2(166.75f, -858);
                for (int i = 2; i < precisionTarget.transform.childCount; i++)
                {
                    Destroy(precisionTarget.transform.GetChild(i).gameObject);
                }

                precisionTarget.transform.position = new Vector3(precisionTarget.transform.position.x, precisionTarget.transform.position.y, 1);

                Array.Clear(scores, 0, scores.Length);
                currentScore = 0;
                scoreCtrl = 0;
                starParticles.SetActive(false);


                scoreHolder.GetComponent<RectTransform>().sizeDelta = new Vector2(332, 0);

                for (int i = 0; i < levels[precisionLevelID].numberOfAmmo; i++)
                {
                    scoreHolder.transform.GetChild(i).gameObject.SetActive(false);
                }
                passSelectWeapon = true;
                ShowBanner();
            }
            if (gameUI.activeSelf)
            {
                // A round in progress is abandoned: the timer stops, marks and record are cleared,
                // and the level list is refreshed.
                updateTime = false;
                gameUI.SetActive(false);
                selectPrecisionLevels.SetActive(true);
                chooseWeaponMenu.SetActive(false);
                precisionTarget.SetActive(false);
                passSelectWeapon = false;
                Array.Clear(scores, 0, scores.Length);
                currentScore = 0;
                scoreCtrl = 0;
                for (int i = 2; i < precisionTarget.transform.childCount; i++)
                {
                    Destroy(precisionTarget.transform.GetChild(i).gameObject);
                }
                CheckPrecisionLevelsScore();
                ShowBanner();
            }
            else if (selectPrecisionLevels.activeSelf)
            {
                // From the level list, Back returns to the weapon menu.
                gameUI.SetActive(false);
                selectPrecisionLevels.SetActive(false);
                chooseWeaponMenu.SetActive(true);
                precisionTarget.SetActive(false);
                passSelectWeapon = false;
                ShowBanner();
            }
            else if (notificationMenu.activeSelf)
            {
                notificationMenu.SetActive(false);
                selectPrecisionLevels.SetActive(true);
            }

            if (gun != null)
            {
                Destroy(gun);
            }
            cloudManager.GetComponent<CloudManagerScript>().ClearSkies();
        }
    }

    public void PrecisionHome()
    {
        // Reloads scene 1 for a full reset. LoadScene takes effect after the current frame, so the
        // calls after it still run.
        numberOfFails = 0;
        watchedVideo = false;
        GameModeSelection.trackButtonClicks++;
        ReporScoreToPlayServices();
        SceneManager.LoadScene(1);
        ShowBanner();
        ClickAudio();
    }

    /// <summary>
    /// Returns the kick over three frames, a third of yRecoilAmount times recoil each frame, then
    /// adds a random offset of up to a tenth of the target's x scale on both axes. With target
    /// scale 0.724 the jitter is within ±0.0724.
    /// </summary>
    IEnumerator AfterRecoil(float yRecoilAmount)
    {
        float gunOffset = precisionTarget.transform.localScale.x / 10;
        yield return new WaitForEndOfFrame();
        gun.transform.position = new Vector2(gun.transform.position.x, gun.transform.position.y - (yRecoilAmount * recoil) / 3);
        yield return new WaitForEndOfFrame();
        gun.transform.position = new Vector2(gun.transform.position.x, gun.transform.position.y - (yRecoilAmount * recoil) / 3);
        yield return new WaitForEndOfFrame();
        gun.transform.position = new Vector2(gun.transform.position.x + UnityEngine.Random.Range(-gunOffset, gunOffset), gun.transform.position.y - (yRecoilAmount * recoil) / 3 + UnityEngine.Random.Range(-gunOffset, gunOffset));

    }

    /// <summary>
    /// Plays the weapon-up sound, disables GunScript and moves the gun toward y = -50 at 10 units
    /// per second for 1 s, about 10 units down. The local timer shadows the Text field of the same
    /// name.
    /// </summary>
    IEnumerator HideWeapon()
    {

        float timer = 1;
        gunScript.WeaponUpSound();
        gunScript.enabled = false;
        while (timer > 0)
        {
            timer -= Time.deltaTime;
            gun.transform.position = Vector2.MoveTowards(gun.transform.position, new Vector2(gun.transform.position.x, -50), 10 * Time.deltaTime);
            yield return null;
        }
        // Deactivates the gun, then 0.5 s later centres the camera on the target while keeping the
        // camera's z.
        gun.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        precisionCamera.transform.position = new Vector3(precisionTarget.transform.position.x, precisionTarget.transform.position.y, precisionCamera.transform.position.z);

    }

    /// <summary>
    /// Sends a failure event named by mode, weapon class and 1-based level number, for example
    /// MG_Precision_PistolLevels***Level_5_FAILED for pistol level index 4. A levelScale outside 1
    /// to 3 sends nothing.
    /// </summary>
    void ReportLevelFailsToFlurry()
    {
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                if (!hardMode)
                {
                    if (levelScale == 1)
                    {
                        jo.Call("callFlurry", "MG_Precision_PistolLevels***" + "Level_" + (precisionLevelID + 1) + "_FAILED");
                    }
                    else if (levelScale == 2)
                    {
                        jo.Call("callFlurry", "MG_Precision_RifleLevels***" + "Level_" + (precisionLevelID + 1) + "_FAILED");
                    }
                    else if (levelScale == 3)
                    {
                        jo.Call("callFlurry", "MG_Precision_SniperLevels***" + "Level_" + (precisionLevelID + 1) + "_FAILED");
                    }
                }
                else
                {
                    if (levelScale == 1)
                    {
                        jo.Call("callFlurry", "HardMode_PistolLevels***" + "Level_" + (precisionLevelID + 1) + "_FAILED");
                    }
                    else if (levelScale == 2)
                    {
                        jo.Call("callFlurry", "HardMode_RifleLevels***" + "Level_" + (precisionLevelID + 1) + "_FAILED");
                    }
                    else if (levelScale == 3)
                    {
                        jo.Call("callFlurry", "HardMode_SniperLevels***" + "Level_" + (precisionLevelID + 1) + "_FAILED");
                    }
                }
            }
        }
    }

    /// <summary>
    /// The event text includes the instantiated gun's name, which Unity suffixes with (Clone), and
    /// the weapon index.
    /// </summary>
    void ReportSelectedWeaponToFlurry()
    {
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("callFlurry", "MG_Precision_WeaponSelected***" + string.Empty + gun.name + "_" + selectedWeapon);
            }
        }
    }

    /// <summary>
    /// Counts completed attempts without a reward video, outside _pro. Every fifth attempt resets
    /// the shared counter and tries an interstitial.
    /// </summary>
    void ReklameSet1()
    {
        if (!watchedVideo && !_pro)
        {
            GameModeSelection.trackLevelAttempts++;
            if (GameModeSelection.trackLevelAttempts == 5)
            {
                GameModeSelection.trackLevelAttempts = 0;
                StartCoroutine(_ReklameSet1());
            }
        }
    }
    /// <summary>
    /// After 1 s, shows the reklama_Home ad only if 80 s have passed since the last one in this
    /// scene. If one was shown at 100 s, a fifth attempt at 150 s is dropped and one at 185 s
    /// shows; the counter was already reset either way.
    /// </summary>
    IEnumerator _ReklameSet1()
    {
        yield return new WaitForSeconds(1f);
        float tmpTimeDiference = Time.timeSinceLevelLoad - lastTimeAd1WasUsed;
        if (tmpTimeDiference >= 80f && !_pro)
        {
            lastTimeAd1WasUsed = Time.timeSinceLevelLoad;
            if (!Application.isEditor)
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("reklama_Home", string.Empty);
                }
            }
        }
    }

    /// <summary>
    /// Invoked by name from FireBullet, 0.5 s after the shot.
    /// </summary>
    public void PlayBulletFallingAudio()
    {
        bulletFallingSrc.PlayOneShot(bulletFallingAudio);
    }

    /// <summary>
    /// Declines the offer and ends the round the same way as the normal end path, after restoring
    /// the breath animator and fire button.
    /// </summary>
    public void SkipWatchingVideo()
    {
        videoAdMenu.SetActive(false);
        afterRewardVideo.SetActive(false);
        breathBar.transform.GetChild(0).GetComponent<Animator>().enabled = true;
        fireButton.interactable = true;
        gameUI.GetComponent<Animator>().enabled = true;
        gameUI.GetComponent<Animator>().Play("EndRoundAnim", 0, 0);
        shouldReload = false;
        StartCoroutine("HideWeapon");
        ReklameSet1();
    }

    /// <summary>
    /// Clears hasRewardVideo so the offer needs a fresh check in Replay, shows the bonus-time note
    /// for timed levels and asks GameModeSelection.PrikaziRewardVideo to play the video.
    /// </summary>
    public void ShowVideoAd()
    {
        afterRewardVideo.SetActive(false);
        hasRewardVideo = false;
        GameModeSelection.unlockWeapon = false;
        
        if (levels[precisionLevelID].useTimer)
        {
            bonusTimeText.SetActive(true);
        }
        else
        {
            bonusTimeText.SetActive(false);
        }
        GameModeSelection.PrikaziRewardVideo();
    }

    /// <summary>
    /// Extends a failed round by two shots: grows both record arrays by two, sets two rounds,
    /// re-enables the firing controls and starts a reload.
    /// </summary>
    public void ClaimBonusAfterVideo()
    {
        numberOfFails = 0;

        Array.Resize(ref scores, scores.Length + 2);
        Array.Resize(ref hitOrMiss, hitOrMiss.Length + 2);

        numberOfBullets = 2;
        bulletsLeft.text = "2";
        UpdateBulletDisplay();
        breathBar.transform.GetChild(0).GetComponent<Animator>().enabled = true;
        fireButton.interactable = true;
        afterRewardVideo.SetActive(false);
        shouldReload = true;
        watchedVideo = true;
        ReloadWeapon();
        // Timed levels get 5 more seconds. startReloadFinished is cleared so that the restarted
        // countdown waits for this reload.
        if (levels[precisionLevelID].useTimer)
        {
            timerHolder.SetActive(true);
            time = time + 5;
            timer.text = time.ToString();
            updateTime = false;
            gunScript.startReloadFinished = false;
            StartCoroutine(TimeCoroutine());


        }
        // Moving-target levels call CalculateBounds again because the round end stopped the
        // target's coroutines.
        if (levelScale == 3 && precisionLevelID > 19)
        {
            precisionTarget.GetComponent<PrecisionTargetScript>().CalculateBounds();
        }
        else if (levelScale == 1 || levelScale == 2)
        {
            if (precisionLevelID > 29)
            {
                precisionTarget.GetComponent<PrecisionTargetScript>().CalculateBounds();
            }
        }
    }

    /// <summary>
    /// Opens the publisher's store page, a different one for the pro build.
    /// </summary>
    public void MoreGames()
    {
        GetComponent<AudioSource>().clip = nextButtonAudio;
        GetComponent<AudioSource>().Play();
        string url;
        if (_pro)
            url = "https://play.google.com/store/apps/developer?id=ExampleStudioPro";
        else
            url = "https://play.google.com/store/apps/developer?id=ExampleStudio";

        Application.OpenURL(url);
    }

    public void ScaleBg()
    {
        StartCoroutine(_ScaleBG());
    }

    /// <summary>
    /// Shrinks the backdrop to 95% for one frame: 0.7 becomes 0.665, then returns to 0.7.
    /// </summary>
    IEnumerator _ScaleBG()
    {
        float currentScale = sceneImage.GetComponent<RectTransform>().localScale.x;
        sceneImage.GetComponent<RectTransform>().localScale = new Vector2(currentScale * 0.95f, currentScale * 0.95f);
        yield return new WaitForEndOfFrame();
        sceneImage.GetComponent<RectTransform>().localScale = new Vector2(currentScale, currentScale);
    }

    public void SetTrainingMode(bool mode)
    {
        trainingMode = mode;
    }

    public void ClickAudio()
    {
        GetComponent<AudioSource>().clip = nextButtonAudio;
        GetComponent<AudioSource>().Play();
    }

    public void OpenURL(string URL)
    {
        UnityEngine.Application.OpenURL(URL);
    }

    public void ShowTrainingDistances()
    {
        trainingDistances.GetComponent<Animator>().Play("DistancesUp", 0, 0);
    }

    /// <summary>
    /// The distance button reappears 0.5 s after the panel starts sliding down.
    /// </summary>
    public void HideTrainingDistances()
    {
        trainingDistances.GetComponent<Animator>().Play("DistancesDown", 0, 0);
        StartCoroutine(ReactivateDistanceButton());
    }

    IEnumerator ReactivateDistanceButton() {
        yield return new WaitForSeconds(0.5f);
        distancesButton.SetActive(true);
    }

    /// <summary>
    /// Applies the chosen training distance with the same formulas as SelectWeapon. The label is
    /// parsed with Int32.Parse, which throws on non-numeric text; for a levelScale outside 1 to 3,
    /// all four values stay 0.
    /// </summary>
    public void TrainingModeDistanceCalculation(int buttonID)
    {
        int distanceToTarget = Int32.Parse(trainingModeDistanceButtons[buttonID].transform.GetChild(0).GetComponent<Text>().text);

        float newYPos = 0;
        float newTargetScale = 0;
        float newyScale = 0;
        float newzScale = 0;


        if (levelScale == 1)
        {
            newTargetScale = (100.1f - distanceToTarget) / 95;
            newyScale = newTargetScale * 0.5f + 0.25f;
            newYPos = newTargetScale * (-1.14f) + 0.69f;
            newzScale = newTargetScale * 0.95f + 0.45f;

            bulletShell = bulletShells[0];
            sensitivitySlider.gameObject.SetActive(false);
            weaponUpSound = gunUp;
        }
        else if (levelScale == 2)
        {
            newTargetScale = (200.1f - distanceToTarget) / 125;
            newyScale = newTargetScale * 0.25f + 0.125f;
            newYPos = newTargetScale * (-0.6472f) + 0.736f;
            newzScale = newTargetScale * 0.4745f + 0.2255f;

            bulletShell = bulletShells[1];
            sensitivitySlider.gameObject.SetActive(false);
            weaponUpSound = rifleUp;
        }
        else if (levelScale == 3)
        {
            newTargetScale = (1000.1f - distanceToTarget) / 900;
            newyScale = newTargetScale * 0.22f + 0.03f;
            newYPos = newTargetScale * (-0.20499998f) + 0.895f;
            newzScale = newTargetScale * 0.39444998f + 0.05555f;

            bulletShell = bulletShells[1];
            sensitivitySlider.gameObject.SetActive(false);
            weaponUpSound = rifleUp;
        }
        precisionTarget.transform.position = new Vector3(0, newYPos, 1);
        precisionCamera.transform.position = new Vector3(0, newYPos, precisionTarget.transform.position.z - 7);
        precisionCamera.orthographicSize = newzScale;
        precisionTarget.transform.localScale = new Vector3(newyScale, newyScale, 1);
        
    }

    public void ShowMoreApps()
    {
        moreApps.SetActive(true);
        mainMenu.SetActive(false);
    }

    public void QuitApp()
    {
        Application.Quit();
    }
    /// <summary>
    /// After asking the activity to share, stores shared = 1. In the editor nothing is stored.
    /// </summary>
    public void ShareThisApp()
    {
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("Share", string.Empty);
                PlayerPrefs.SetInt("shared", 1);
                PlayerPrefs.Save();
            }
        }

    }

    /// <summary>
    /// Switches target movement on with CalculateBounds, or off by stopping the target's
    /// coroutines.
    /// </summary>
    public void TrainingModeMovingTargetToggle()
    {

        if (trainingMovingToggle.isOn)
        {
            precisionTarget.GetComponent<PrecisionTargetScript>().CalculateBounds();
        }
        else
        {
            precisionTarget.GetComponent<PrecisionTargetScript>().StopAllCoroutines();
        }
    }

    /// <summary>
    /// Stores 0 for on and 1 for off, the encoding that OnEnable and ShowSettingsMenu read.
    /// </summary>
    public void ChangeMusicStatus()
    {
        if (musicToggle.isOn) { PlayerPrefs.SetInt("music", 0); menuMusic.mute = false; }
        else { PlayerPrefs.SetInt("music", 1); menuMusic.mute = true; }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Mutes or unmutes the UI, shell, round-over and timer sources. Gun sources pick up the
    /// setting at the next round setup.
    /// </summary>
    public void ChangeEffectStatus()
    {
        if (effectsToggle.isOn) { PlayerPrefs.SetInt("effects", 0); bulletFallingSrc.GetComponent<AudioSource>().mute = false; GetComponent<AudioSource>().mute = false; roundOverSrc.mute = false; timer.gameObject.GetComponent<AudioSource>().mute = false; }
        else { PlayerPrefs.SetInt("effects", 1); bulletFallingSrc.GetComponent<AudioSource>().mute = true; GetComponent<AudioSource>().mute = true; roundOverSrc.mute = true; timer.gameObject.GetComponent<AudioSource>().mute = true; }
        PlayerPrefs.Save();
    }

    public void HideBanner()
    {
        if (!Application.isEditor)
        {
            if (!_pro)
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call("HideBanner", string.Empty);
                }
            }
        }
    }
    /// <summary>
    /// Child 8's label reads CONTINUE during a round and OK otherwise. The banner is hidden, and
    /// all toggles are synced from PlayerPrefs.
    /// </summary>
    public void ShowSettingsMenu()
    {
        settingsMenu.SetActive(true);

        if (gameUI.activeInHierarchy)
            settingsMenu.transform.GetChild(8).GetChild(0).GetComponent<Text>().text = "CONTINUE";
        else settingsMenu.transform.GetChild(8).GetChild(0).GetComponent<Text>().text = "OK";

        if (!Application.isEditor)
            if (!_pro)
            {
                using (AndroidJavaClass jcSettings = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject joSettings = jcSettings.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    joSettings.Call("HideBanner", string.Empty);
                }
            }
        if (PlayerPrefs.GetInt("music") == 0)
            musicToggle.isOn = true;
        else musicToggle.isOn = false;

        if (PlayerPrefs.GetInt("effects") == 0)
            effectsToggle.isOn = true;
        else effectsToggle.isOn = false;

        if (PlayerPrefs.GetInt("vibrationOn") == 0)
        {
            vibrationToggle.isOn = true;
            settingsVtoggle.isOn = true;
        }
        else { vibrationToggle.isOn = false; settingsVtoggle.isOn = false; }

        if (PlayerPrefs.GetInt("flashOn") == 1)
        {
            flashToggle.isOn = true;
            settingsFtoggle.isOn = true;
        }
        else { flashToggle.isOn = false; settingsFtoggle.isOn = false; }

    }

    /// <summary>
    /// Resyncs both vibration and flash toggle pairs from PlayerPrefs, so the game screen and
    /// settings screen agree after either one changed.
    /// </summary>
    public void CloseSettingsMenu()
    {
        Debug.Log("vib :" + PlayerPrefs.GetInt("vibrationOn").ToString());
        if (PlayerPrefs.GetInt("vibrationOn") == 0)
        {
            vibrationToggle.isOn = true;
            settingsVtoggle.isOn = true;
        }
        else { vibrationToggle.isOn = false; settingsVtoggle.isOn = false; }

        Debug.Log("fla :" + PlayerPrefs.GetInt("flashOn").ToString());
        if (PlayerPrefs.GetInt("flashOn") == 1)
        {
            flashToggle.isOn = true;
            settingsFtoggle.isOn = true;
        }
        else { flashToggle.isOn = false; settingsFtoggle.isOn = false; }
    }

    /// <summary>
    /// The game-screen toggles and settings toggles write the same keys. Each handler writes, saves
    /// and reads back into the cached field.
    /// </summary>
    public void VibrationOnOff()
    {
        if (vibrationToggle.isOn)
        {
            PlayerPrefs.SetInt("vibrationOn", 0);
        }
        else
        {
            PlayerPrefs.SetInt("vibrationOn", 1);
        }
        PlayerPrefs.Save();
        vibrationOn = PlayerPrefs.GetInt("vibrationOn");
    }

    public void FlashOnOff()
    {
        if (flashToggle.isOn)
        {
            PlayerPrefs.SetInt("flashOn", 1);
        }
        else
        {
            PlayerPrefs.SetInt("flashOn", 0);
        }
        PlayerPrefs.Save();
        flashOn = PlayerPrefs.GetInt("flashOn");
    }

    public void VibrationOnOffSettings()
    {
        if (settingsVtoggle.isOn)
        {
            PlayerPrefs.SetInt("vibrationOn", 0);
        }
        else
        {
            PlayerPrefs.SetInt("vibrationOn", 1);
        }
        PlayerPrefs.Save();
        vibrationOn = PlayerPrefs.GetInt("vibrationOn");
    }

    public void FlashOnOffSettings()
    {
        if (settingsFtoggle.isOn)
        {
            PlayerPrefs.SetInt("flashOn", 1);
        }
        else
        {
            PlayerPrefs.SetInt("flashOn", 0);
        }
        PlayerPrefs.Save();
        flashOn = PlayerPrefs.GetInt("flashOn");
    }

    /// <summary>
    /// Copies the signed-in name and image five times at 0.5 s intervals, so values that arrive
    /// within about 2.5 s of login are picked up.
    /// </summary>
    IEnumerator UpdateProfilePicture()
    {
        int i = 0;
        while (i<5) {
            i++;
            UserName.text = Social.localUser.userName;
            UserImg.GetComponent<RawImage>().texture = Social.localUser.image;
          yield return new WaitForSeconds(0.5f);
        }
    }
    /// <summary>
    /// Authenticates through the Social API and swaps the login and logout buttons according to the
    /// result. It is called from Awake, OnEnable and Start.
    /// </summary>
    public void LogIn()
    {
        Social.localUser.Authenticate((bool success) => {
            if (success)
            {
                LogInButton.SetActive(false);
                LogOutButton.SetActive(true);

                StartCoroutine("UpdateProfilePicture");
            }
            else
            {
                LogInButton.SetActive(true);
                LogOutButton.SetActive(false);
            }
        });
    }

    /// <summary>
    /// Stops the profile polling by name, signs out of Play Games and restores the default icon and
    /// label.
    /// </summary>
    public void LogOut()
    {
        StopCoroutine("UpdateProfilePicture");
        GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
        LogInButton.SetActive(true);
        LogOutButton.SetActive(false);
        UserImg.GetComponent<RawImage>().texture = defaultUserIcon;
        UserName.text = "Log In";
    }
    /// <summary>
    /// Opens the privacy page for the free build or the pro build.
    /// </summary>
    public void OpenPrivaciPolicy()
    {
        if(!_pro)
            Application.OpenURL("https://studio.example/privacy-policy/");
        else
            Application.OpenURL("https://studio.example/privacy-policy-pro-versions/");
    }
}
