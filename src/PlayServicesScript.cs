/*
 * Connects gameplay events to Google Play Games achievements and leaderboards through Unity's
 * Social API. Start copies one of two ID sets into static fields, chosen by
 * LevelManagerScript.Instance._pro. The static Report methods later read those fields, so their
 * reports carry IDs only after some instance has run Start. Most Report methods keep a running
 * counter in PlayerPrefs, compare it with tier thresholds and call small per-achievement helpers:
 * reveal helpers send progress 0.0, unlock helpers send 100.0, and increment helpers add steps
 * through PlayGamesPlatform.IncrementAchievement. ShowLeaderboard and ShowAchievements open the
 * platform screens outside the editor.
 */
using UnityEngine;
using System.Collections;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms.GameCenter;


/// <summary>
/// Public instance fields hold scene UI references assigned in the Inspector. The leaderboard and
/// achievement IDs are static, so every instance and every static reporting method shares one set.
/// </summary>
public class PlayServicesScript : MonoBehaviour {

    public GameObject LogInButton;
    public GameObject LogOutButton;
    /// <summary>
    /// UpdateProfilePicture looks up a RawImage component on this object on each pass, so the
    /// object must carry one for the texture to be set.
    /// </summary>
    public GameObject UserImg;
    public Text UserName;
    public Texture defaultUserIcon;

    /// <summary>
    /// Set by Start and read by ReportNormalScore, and by ShowLeaderboard outside hard mode. It
    /// stays null until Start has run, and because it is static, the last instance to run Start
    /// decides its value.
    /// </summary>
    private static string leaderboardID;

    //Achievements
    #region Achievements id's
    public static string _fire100Bullets;
    /// <summary>
    /// Like every achievement ID here, this is static, null before any Start runs, and overwritten
    /// by each instance's Start, so a static report sent earlier carries a null ID.
    /// </summary>
    public static string _fire250Bullets;
    public static string _fire500Bullets;
    public static string _fire1000Bullets;
    public static string _fire2500Bullets;
    public static string _fire5000Bulltes;

    public static string _PlayPistol10;
    public static string _PlayPistol25;
    public static string _PlayPistol50;
    public static string _PlayPistol100;
    public static string _PlayPistol250;
    public static string _PlayPistol500;

    public static string _PlayRifle10;
    public static string _PlayRifle25;
    public static string _PlayRifle50;
    public static string _PlayRifle100;
    public static string _PlayRifle250;
    public static string _PlayRifle500;

    public static string _PlaySniper10;
    public static string _PlaySniper25;
    public static string _PlaySniper50;
    public static string _PlaySniper100;
    public static string _PlaySniper250;
    public static string _PlaySniper500;

    public static string _totalScore1000;
    public static string _totalScore5000;
    public static string _totalScore10000;
    public static string _totalScore25000;
    public static string _totalScore50000;

    public static string _fail50Times;
    public static string _fail100Times;
    public static string _fail250Times;
    public static string _fail1000Times;

    public static string _GetPure10_00Score;
    public static string _Get9_99Score;
    public static string _getExactScoreAsRequired;

    public static string _veryHighHit25;
    public static string _veryHighHit100;
    public static string _veryHighHit250;
    public static string _veryHighHit1000;

    public static string _playLastLevelWithGun;
    public static string _playLastLevelWithRifle;
    public static string _playLastLevelWithSniper;
    public static string _playWithEveryWeapon;
    #endregion

    private void Awake()
    {
    }

    /// <summary>
    /// Picks the ID set once, when the component starts. Changing _pro later leaves the IDs as they
    /// are until another Start runs.
    /// </summary>
    private void Start()
    {
        // Reads the flag from the LevelManagerScript singleton, so that instance must already be
        // set when this Start runs.
        if (LevelManagerScript.Instance._pro) {
            leaderboardID = "PRO_LEADERBOARD_ID";

            //Achievements
            #region Achievements id's pro version
            _fire100Bullets = "PRO_ACHIEVEMENT_FIRE_100_BULLETS";
            _fire250Bullets = "PRO_ACHIEVEMENT_FIRE_250_BULLETS";
            _fire500Bullets = "PRO_ACHIEVEMENT_FIRE_500_BULLETS";
            _fire1000Bullets = "PRO_ACHIEVEMENT_FIRE_1000_BULLETS";
            _fire2500Bullets = "PRO_ACHIEVEMENT_FIRE_2500_BULLETS";
            _fire5000Bulltes = "PRO_ACHIEVEMENT_FIRE_5000_BULLETS";

            _PlayPistol10 = "PRO_ACHIEVEMENT_PLAY_PISTOL_10";
            _PlayPistol25 = "PRO_ACHIEVEMENT_PLAY_PISTOL_25";
            _PlayPistol50 = "PRO_ACHIEVEMENT_PLAY_PISTOL_50";
            _PlayPistol100 = "PRO_ACHIEVEMENT_PLAY_PISTOL_100";
            _PlayPistol250 = "PRO_ACHIEVEMENT_PLAY_PISTOL_250";
            _PlayPistol500 = "PRO_ACHIEVEMENT_PLAY_PISTOL_500";

            _PlayRifle10 = "PRO_ACHIEVEMENT_PLAY_RIFLE_10";
            _PlayRifle25 = "PRO_ACHIEVEMENT_PLAY_RIFLE_25";
            _PlayRifle50 = "PRO_ACHIEVEMENT_PLAY_RIFLE_50";
            _PlayRifle100 = "PRO_ACHIEVEMENT_PLAY_RIFLE_100";
            _PlayRifle250 = "PRO_ACHIEVEMENT_PLAY_RIFLE_250";
            _PlayRifle500 = "PRO_ACHIEVEMENT_PLAY_RIFLE_500";

            _PlaySniper10 = "PRO_ACHIEVEMENT_PLAY_SNIPER_10";
            _PlaySniper25 = "PRO_ACHIEVEMENT_PLAY_SNIPER_25";
            _PlaySniper50 = "PRO_ACHIEVEMENT_PLAY_SNIPER_50";
            _PlaySniper100 = "PRO_ACHIEVEMENT_PLAY_SNIPER_100";
            _PlaySniper250 = "PRO_ACHIEVEMENT_PLAY_SNIPER_250";
            _PlaySniper500 = "PRO_ACHIEVEMENT_PLAY_SNIPER_500";

            _totalScore1000 = "PRO_ACHIEVEMENT_TOTAL_SCORE_1000";
            _totalScore5000 = "PRO_ACHIEVEMENT_TOTAL_SCORE_5000";
            _totalScore10000 = "PRO_ACHIEVEMENT_TOTAL_SCORE_10000";
            _totalScore25000 = "PRO_ACHIEVEMENT_TOTAL_SCORE_25000";
            _totalScore50000 = "PRO_ACHIEVEMENT_TOTAL_SCORE_50000";

            _fail50Times = "PRO_ACHIEVEMENT_FAIL_50";
            _fail100Times = "PRO_ACHIEVEMENT_FAIL_100";
            _fail250Times = "PRO_ACHIEVEMENT_FAIL_250";
            _fail1000Times = "PRO_ACHIEVEMENT_FAIL_1000";

            _GetPure10_00Score = "PRO_ACHIEVEMENT_PURE_10_00_SCORE";
            _Get9_99Score = "PRO_ACHIEVEMENT_9_99_SCORE";
            _getExactScoreAsRequired = "PRO_ACHIEVEMENT_EXACT_SCORE";

            _veryHighHit25 = "PRO_ACHIEVEMENT_HIGH_HIT_25";
            _veryHighHit100= "PRO_ACHIEVEMENT_HIGH_HIT_100";
            _veryHighHit250= "PRO_ACHIEVEMENT_HIGH_HIT_250";
            _veryHighHit1000 = "PRO_ACHIEVEMENT_HIGH_HIT_1000";

            _playLastLevelWithGun = "PRO_ACHIEVEMENT_LAST_LEVEL_GUN";
            _playLastLevelWithRifle = "PRO_ACHIEVEMENT_LAST_LEVEL_RIFLE";
            _playLastLevelWithSniper = "PRO_ACHIEVEMENT_LAST_LEVEL_SNIPER";
            _playWithEveryWeapon= "PRO_ACHIEVEMENT_EVERY_WEAPON";
            #endregion Achievements id's
        }
        else
        {
            // This branch assigns the same fields in the same order as the other one, so a new
            // achievement needs an entry in both lists or one edition keeps a null ID.
            leaderboardID = "BASIC_LEADERBOARD_ID";

            //Achievements
            #region Achievements id's basic version
            _fire100Bullets = "BASIC_ACHIEVEMENT_FIRE_100_BULLETS";
            _fire250Bullets = "BASIC_ACHIEVEMENT_FIRE_250_BULLETS";
            _fire500Bullets = "BASIC_ACHIEVEMENT_FIRE_500_BULLETS";
            _fire1000Bullets = "BASIC_ACHIEVEMENT_FIRE_1000_BULLETS";
            _fire2500Bullets = "BASIC_ACHIEVEMENT_FIRE_2500_BULLETS";
            _fire5000Bulltes = "BASIC_ACHIEVEMENT_FIRE_5000_BULLETS";

            _PlayPistol10 = "BASIC_ACHIEVEMENT_PLAY_PISTOL_10";
            _PlayPistol25 = "BASIC_ACHIEVEMENT_PLAY_PISTOL_25";
            _PlayPistol50 = "BASIC_ACHIEVEMENT_PLAY_PISTOL_50";
            _PlayPistol100 = "BASIC_ACHIEVEMENT_PLAY_PISTOL_100";
            _PlayPistol250 = "BASIC_ACHIEVEMENT_PLAY_PISTOL_250";
            _PlayPistol500 = "BASIC_ACHIEVEMENT_PLAY_PISTOL_500";

            _PlayRifle10 = "BASIC_ACHIEVEMENT_PLAY_RIFLE_10";
            _PlayRifle25 = "BASIC_ACHIEVEMENT_PLAY_RIFLE_25";
            _PlayRifle50 = "BASIC_ACHIEVEMENT_PLAY_RIFLE_50";
            _PlayRifle100 = "BASIC_ACHIEVEMENT_PLAY_RIFLE_100";
            _PlayRifle250 = "BASIC_ACHIEVEMENT_PLAY_RIFLE_250";
            _PlayRifle500 = "BASIC_ACHIEVEMENT_PLAY_RIFLE_500";

            _PlaySniper10 = "BASIC_ACHIEVEMENT_PLAY_SNIPER_10";
            _PlaySniper25 = "BASIC_ACHIEVEMENT_PLAY_SNIPER_25";
            _PlaySniper50 = "BASIC_ACHIEVEMENT_PLAY_SNIPER_50";
            _PlaySniper100 = "BASIC_ACHIEVEMENT_PLAY_SNIPER_100";
            _PlaySniper250 = "BASIC_ACHIEVEMENT_PLAY_SNIPER_250";
            _PlaySniper500 = "BASIC_ACHIEVEMENT_PLAY_SNIPER_500";

            _totalScore1000 = "BASIC_ACHIEVEMENT_TOTAL_SCORE_1000";
            _totalScore5000 = "BASIC_ACHIEVEMENT_TOTAL_SCORE_5000";
            _totalScore10000 = "BASIC_ACHIEVEMENT_TOTAL_SCORE_10000";
            _totalScore25000 = "BASIC_ACHIEVEMENT_TOTAL_SCORE_25000";
            _totalScore50000 = "BASIC_ACHIEVEMENT_TOTAL_SCORE_50000";

            _fail50Times = "BASIC_ACHIEVEMENT_FAIL_50";
            _fail100Times = "BASIC_ACHIEVEMENT_FAIL_100";
            _fail250Times = "BASIC_ACHIEVEMENT_FAIL_250";
            _fail1000Times = "BASIC_ACHIEVEMENT_FAIL_1000";

            _GetPure10_00Score = "BASIC_ACHIEVEMENT_PURE_10_00_SCORE";
            _Get9_99Score = "BASIC_ACHIEVEMENT_9_99_SCORE";
            _getExactScoreAsRequired = "BASIC_ACHIEVEMENT_EXACT_SCORE";

            _veryHighHit25 = "BASIC_ACHIEVEMENT_HIGH_HIT_25";
            _veryHighHit100 = "BASIC_ACHIEVEMENT_HIGH_HIT_100";
            _veryHighHit250 = "BASIC_ACHIEVEMENT_HIGH_HIT_250";

            _veryHighHit1000 = "BASIC_ACHIEVEMENT_HIGH_HIT_1000";

            _playLastLevelWithGun = "BASIC_ACHIEVEMENT_LAST_LEVEL_GUN";
            _playLastLevelWithRifle = "BASIC_ACHIEVEMENT_LAST_LEVEL_RIFLE";
            _playLastLevelWithSniper = "BASIC_ACHIEVEMENT_LAST_LEVEL_SNIPER";
            _playWithEveryWeapon = "BASIC_ACHIEVEMENT_EVERY_WEAPON";
            #endregion Achivements id's
        }
    }

    /// <summary>
    /// Coroutine that copies the signed-in user's name and avatar into the UI several times, so
    /// values the platform supplies a little after the coroutine starts still reach the screen.
    /// </summary>
    IEnumerator UpdateProfilePicture()
    {
        // Counts passes. The values are copied at about 0, 0.5, 1.0, 1.5 and 2.0 seconds, and the
        // coroutine ends after one more wait.
        var increment = 0;
        while (increment < 5)
        {
            
            increment++;
            // Re-read on every pass instead of once, so a name that arrives late replaces an
            // earlier empty one.
            UserName.text = Social.localUser.userName;
            // The RawImage is fetched again on each pass rather than cached.
            UserImg.GetComponent<RawImage>().texture = Social.localUser.image;
            // WaitForSeconds runs on scaled time, so with Time.timeScale at 0 the refresh pauses
            // until time resumes.
            yield return new WaitForSeconds(0.5f);
        }
        

    }

    public void LogIn()
    {
    }

    public void LogOut()
    {
    }

    /// <summary>
    /// Adds a count of shots to the stored total and updates the bullet achievements. The 100 and
    /// 250 tiers are unlocked from the new total. The 500 to 5000 tiers are incremented by amount
    /// on every call. A catch-up block then re-sends lower tiers based on the old total. Example:
    /// stored 90 plus amount 20 gives 110, which unlocks 100, reveals 250, adds 20 to each
    /// incremental tier and stores 110.
    /// </summary>
    public static void ReportFiredBullets(int amount) {
        // GetInt returns 0 for a missing key, so the first call starts from zero. This is the
        // total before amount is added. The checks below use both this old total and the new one
        // (total + amount).
        var totalFiredBullets = PlayerPrefs.GetInt("totalBullets");
        // New total from 100 to 249. Below 100, neither this branch nor the next sends anything.
        if (totalFiredBullets + amount >= 100 && totalFiredBullets + amount < 250)
        {
            Fire100Bullets();
            RevealFire250Bullets();
        }
        else if (totalFiredBullets + amount >= 250 && totalFiredBullets + amount < 300)
        {
            // New total from 250 to 299 unlocks both lower tiers here. From 300 upward they are
            // unlocked only by the block further down.
            Fire100Bullets();
            Fire250Bullets();
        }

        // These four calls run on every call with the raw amount and no threshold check, so each
        // incremental tier counts every shot reported while the user is signed in. A zero or
        // negative amount is passed through unchanged.
        Fire500Bullets(amount);
        Fire1000Bullets(amount);
        Fire2500Bullets(amount);
        Fire5000Bullets(amount);

        // Runs when the new total is above 250 and the old total is below 6000. Example: old 3000
        // plus 10 gives 3010, so 100 and 250 are unlocked again. Because 3000 is above 2500, the
        // 1000 and 2500 tiers are also incremented by their full targets.
        if (totalFiredBullets + amount > 250 && totalFiredBullets < 6000)
        {
            Fire100Bullets();
            Fire250Bullets();
            // Tested from the highest threshold down, so only one branch runs. Each adds the whole
            // target count, not the shots fired in this call.
            if (totalFiredBullets > 5000)
            {
                Fire1000Bullets(1000);
                Fire2500Bullets(2500);
                Fire5000Bullets(5000);
            }
            else if (totalFiredBullets > 2500)
            {
                Fire1000Bullets(1000);
                Fire2500Bullets(2500);
            }
            else if (totalFiredBullets > 1000)
            {
                Fire1000Bullets(1000);
            }
        }
        // Written last, so every check above saw the total from before this call.
        PlayerPrefs.SetInt("totalBullets", totalFiredBullets + amount);
    }

    /// <summary>
    /// Counts pistol games and advances the pistol tiers one step at a time. Only the tier whose
    /// band contains the stored count (taken before this game) gets +1. When the count sits exactly
    /// on that band's upper bound, the next tier is revealed and seeded with the count reached so
    /// far, so it continues from there rather than from zero.
    /// </summary>
    public static void ReportPistolPlay()
    {
        // Number of earlier pistol games, 0 on first use. It is compared before this game is
        // added.
        var totalGamesPlayed = PlayerPrefs.GetInt("totalPistolPlays");
        // The first band covers stored counts 0 to 10, which is eleven calls. With 10 stored, the
        // call adds 1 here, reveals the 25 tier and seeds it with 10. Calls with 11 through 25
        // stored then add 15 more, bringing that tier to 25.
        if (totalGamesPlayed <= 10)
        {
            PlayPistol10(1);
            
            // Within this band the check is true only when the stored count equals 10, so the seed
            // goes out on that single call.
            if(totalGamesPlayed >= 10)
            {
                RevealPlayPistol25();
            PlayPistol25(10);
            }
        }
        else if (totalGamesPlayed > 10 && totalGamesPlayed <= 25)
        {
            PlayPistol25(1);
            
            if (totalGamesPlayed >= 25)
            {
                RevealPlayPistol50();
                // The seed equals the threshold just reached, which matches the +1 steps that
                // follow. The same pattern repeats at 50, 100 and 250.
                PlayPistol50(25);
            }
        }
        else if (totalGamesPlayed > 25 && totalGamesPlayed <= 50)
        {
            PlayPistol50(1);
            
            if (totalGamesPlayed >= 50)
            {
                RevealPlayPistol100();
                PlayPistol100(50);
            }
        }
        else if (totalGamesPlayed > 50 && totalGamesPlayed <= 100)
        {
            PlayPistol100(1);
            
            if (totalGamesPlayed >= 100)
            {
                RevealPlayPistol250();
                PlayPistol250(100);
            }
        }
        else if (totalGamesPlayed > 100 && totalGamesPlayed <= 250)
        {
            PlayPistol250(1);
            
            if (totalGamesPlayed >= 250)
            {
                RevealPlayPistol500();
                PlayPistol500(250);
            }
        }
        else if (totalGamesPlayed > 250 && totalGamesPlayed <= 510)
        {
            // The last band runs to a stored count of 510. The 500 tier, seeded with 250 at a
            // stored count of 250, therefore receives 260 more steps here.
            PlayPistol500(1);
        }
        else if (totalGamesPlayed > 500)
        {
            // Reached only when the stored count exceeds 510, because the band above takes 251 to
            // 510. From then on, each game sends every tier its full target again.
            PlayPistol10(10);
            PlayPistol25(25);
            PlayPistol50(50);
            PlayPistol100(100);
            PlayPistol250(250);
            PlayPistol500(500);
        }
        // Written after reporting, so the bands above test the count from before this game.
        PlayerPrefs.SetInt("totalPistolPlays", totalGamesPlayed + 1);
    }

    /// <summary>
    /// Same banding, reveal and seeding scheme as ReportPistolPlay, applied to the rifle counter
    /// and rifle achievements.
    /// </summary>
    public static void ReportRiflePlay ()
    {
        // Separate PlayerPrefs key, so rifle progress never mixes with pistol or sniper counts.
        var totalGamesPlayed = PlayerPrefs.GetInt("totalRiflePlays");
        if (totalGamesPlayed <= 10)
        {
            PlayRifle10(1);
            
            if (totalGamesPlayed >= 10)
            {
                RevealPlayRifle25();
                PlayRifle25(10);
            }
        }
        else if (totalGamesPlayed > 10 && totalGamesPlayed <= 25)
        {
            PlayRifle25(1);
            
            if (totalGamesPlayed >= 25)
            {
                RevealPlayRifle50();
                PlayRifle50(25);
            }
        }
        else if (totalGamesPlayed > 25 && totalGamesPlayed <= 50)
        {
            PlayRifle50(1);
            
            if (totalGamesPlayed >= 50)
            {
                RevealPlayRifle100();
                PlayRifle100(50);
            }
        }
        else if (totalGamesPlayed > 50 && totalGamesPlayed <= 100)
        {
            PlayRifle100(1);
            
            if (totalGamesPlayed >= 100)
            {
                RevealPlayRifle250();
                PlayRifle250(100);
            }
        }
        else if (totalGamesPlayed > 100 && totalGamesPlayed <= 250)
        {
            PlayRifle250(1);
            
            if (totalGamesPlayed >= 250)
            {
                RevealPlayRifle500();
                PlayRifle500(250);
            }
        }
        else if (totalGamesPlayed > 250 && totalGamesPlayed <= 510)
        {
            PlayRifle500(1);
        }
        else if (totalGamesPlayed > 500)
        {
            PlayRifle10(10);
            PlayRifle25(25);
            PlayRifle50(50);
            PlayRifle100(100);
            PlayRifle250(250);
            PlayRifle500(500);
        }
        PlayerPrefs.SetInt("totalRiflePlays", totalGamesPlayed + 1);
    }

    /// <summary>
    /// Same banding, reveal and seeding scheme as ReportPistolPlay, applied to the sniper counter
    /// and sniper achievements.
    /// </summary>
    public static void ReportSniperPlay ()
    {
        // Separate PlayerPrefs key for sniper games, read before this game is counted.
        var totalGamesPlayed = PlayerPrefs.GetInt("totalSniperPlays");
        if (totalGamesPlayed <= 10)
        {
            PlaySniper10(1);
            
            if (totalGamesPlayed >= 10)
            {
                RevealPlaySniper25();
                PlaySniper25(10);
            }
        }
        else if (totalGamesPlayed > 10 && totalGamesPlayed <= 25)
        {
            PlaySniper25(1);
            
            if (totalGamesPlayed >= 25)
            {
                RevealPlaySniper50();
                PlaySniper50(25);
            }
        }
        else if (totalGamesPlayed > 25 && totalGamesPlayed <= 50)
        {
            PlaySniper50(1);
            
            if (totalGamesPlayed >= 50)
            {
                RevealPlaySniper100();
                PlaySniper100(50);
            }
        }
        else if (totalGamesPlayed > 50 && totalGamesPlayed <= 100)
        {
            PlaySniper100(1);
            
            if (totalGamesPlayed >= 100)
            {
                RevealPlaySniper250();
                PlaySniper250(100);
            }
        }
        else if (totalGamesPlayed > 100 &&totalGamesPlayed <= 250)
        {
            PlaySniper250(1);
            
            if (totalGamesPlayed >= 250)
            {
                RevealPlaySniper500();
                PlaySniper500(250);
            }
        }
        else if (totalGamesPlayed > 250 && totalGamesPlayed <= 510)
        {
            PlaySniper500(1);
        }
        else if (totalGamesPlayed > 500)
        {
            PlaySniper10(10);
            PlaySniper25(25);
            PlaySniper50(50);
            PlaySniper100(100);
            PlaySniper250(250);
            PlaySniper500(500);
        }
        PlayerPrefs.SetInt("totalSniperPlays", totalGamesPlayed + 1);
    }

    /// <summary>
    /// Unlocks the one score tier whose band contains score and reveals the next tier. Lower tiers
    /// are not re-sent, and nothing is stored. Example: 7200 falls in the 5000 to 9999 band, so the
    /// 5000 tier is unlocked and the 10000 tier revealed. Scores below 1000, and NaN, match no
    /// branch.
    /// </summary>
    public static void ReportTotalScore(float score) {
        if (score >= 1000f && score < 5000f)
        {
            Report1000Score();
            Reveal5000Score();
        }
        else if (score >= 5000f && score < 10000f)
        {
            Report5000Score();
            Reveal10000Score();
        }
        else if(score >= 10000f && score < 25000f)
        {
            Report10000Score();
            Reveal25000Score();
        }
        else if (score >= 25000f && score < 50000f)
        {
            Report25000Score();
            Reveal50000Score();
        }
        else if (score >= 50000f)
        {
            // The top tier has no upper bound and no next tier to reveal.
            Report50000Score();
        }
    }

    /// <summary>
    /// Counts failures and sends the tier that matches the count from before this failure, so the
    /// 50 tier first goes out on the 51st call. A tier is re-sent on every call inside its band.
    /// Once more than 1049 failures are stored, no fail achievement is sent.
    /// </summary>
    public static void ReportFail() {
        var totalFails = PlayerPrefs.GetInt("totalFails");
        if(totalFails >= 50 && totalFails < 100)
        {
            Fail50Times();
        }
        else if (totalFails >= 100 && totalFails < 250)
        {
            Fail100Times();
        }
        else if (totalFails >= 250 && totalFails < 1000)
        {
            Fail250Times();
        }
        else if (totalFails >= 1000 && totalFails < 1050)
        {
            // This band ends at 1049, so the 1000 tier is sent on at most 50 consecutive calls.
            Fail1000Times();
        }
        // Incremented after the checks, which keeps the one-call lag described above.
        PlayerPrefs.SetInt("totalFails", totalFails + 1);
    }

    /// <summary>
    /// Adds amount to all four high-hit achievements at once and keeps a running total in
    /// PlayerPrefs. The increments do not depend on that total, which is only written here.
    /// </summary>
    public static void ReportVeryHighHit(int amount) {
        // GetInt gives 0 for a missing key, so the first call stores amount itself.
        var allHighHits = PlayerPrefs.GetInt("totalHighHits");

        Get25HighHits(amount);
        Get100HighHits(amount);
        Get250HighHits(amount);
        Get1000HighHits(amount);
        PlayerPrefs.SetInt("totalHighHits", allHighHits + amount);
    }
    
    /// <summary>
    /// Posts scoreToReport, widened from int to long, to the leaderboard chosen in Start. It does
    /// not check hardMode, and its callback ignores the result.
    /// </summary>
    public static void ReportNormalScore(int scoreToReport)
    {
        Social.ReportScore(scoreToReport, leaderboardID, success =>
        {
        });
    }

    /// <summary>
    /// Opens the Play Games leaderboard screen for the current mode and does nothing in the editor.
    /// </summary>
    public void ShowLeaderboard()
    {
        if (!Application.isEditor)
        {
            // Hard mode shows the leaderboard ID held by PlayServicesHard instead of the one
            // picked in Start.
            if (!LevelManagerScript.Instance.hardMode)
            {
                PlayGamesPlatform.Instance.ShowLeaderboardUI(leaderboardID); 
            }
            else
            {

                PlayGamesPlatform.Instance.ShowLeaderboardUI(PlayServicesHard.Hard_leaderboardID); 
            }
        }
    }

    /// <summary>
    /// Uses Unity's generic Social call rather than PlayGamesPlatform directly, and is skipped in
    /// the editor like the leaderboard screen.
    /// </summary>
    public void ShowAchievements()
    {
        if (!Application.isEditor)
        {
            Social.ShowAchievementsUI();
        }

    }

    #region Achievements
    /// <summary>
    /// Fire 100 & 250 Bullets
    /// </summary>
    #region 100_250 Bullets 
    static void Fire100Bullets()
    {
        // Unlock helpers send progress 100.0 only for a signed-in user. When the user is signed
        // out, the report is simply not made, and nothing queues it for later.
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(_fire100Bullets, 100.0, (bool success) =>
            {
            });
        }
    }

    /// <summary>
    /// Reveal helpers send progress 0.0, which the Play Games plugin treats as revealing a hidden
    /// achievement. Unlike the unlock and increment helpers, they do not check sign-in first.
    /// </summary>
    static void RevealFire250Bullets()
    {
        Social.ReportProgress(_fire250Bullets, 0.0, (bool success) =>
        {
        });
    }

    static void Fire250Bullets()
    {
        // Sent from ReportFiredBullets both when the new total is between 250 and 299 and from the
        // catch-up block.
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(_fire250Bullets, 100.0, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Fire 500 & 1000 Bullets
    /// </summary>
    #region 500&1000 Bullets
    static void RevealFire500Bullets()
    {
        Social.ReportProgress(_fire500Bullets, 0.0, (bool success) =>
        {
        });
    }
    /// <summary>
    /// Increment helpers cast Social.Active to PlayGamesPlatform, so Play Games must be the active
    /// social platform or the cast throws InvalidCastException. amount is passed straight through
    /// as the number of steps.
    /// </summary>
    static void Fire500Bullets(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_fire500Bullets, amount, (bool success) =>
            {
            });
        }
    }

    static void RevealFire1000Bullets()
    {
        Social.ReportProgress(_fire1000Bullets, 0.0, (bool success) =>
        {
        });
    }

    /// <summary>
    /// Receives the raw shot count on every report, plus 1000 steps from the catch-up block once
    /// the old total exceeds 1000.
    /// </summary>
    static void Fire1000Bullets(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_fire1000Bullets, amount, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Fire 2500 & 5000 Bullets
    /// </summary>
    #region 2500&5000 Bullets
    static void RevealFire2500Bullets()
    {
        Social.ReportProgress(_fire2500Bullets, 0.0, (bool success) =>
        {
        });
    }

    static void Fire2500Bullets(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_fire2500Bullets, amount, (bool success) =>
            {
            });
        }
    }
    static void RevealFire5000Bullets()
    {
        Social.ReportProgress(_fire5000Bulltes, 0.0, (bool success) =>
        {
        });
    }
    /// <summary>
    /// Receives 5000 steps from the catch-up block whenever the old total is between 5001 and 5999,
    /// on top of the per-call shot count.
    /// </summary>
    static void Fire5000Bullets(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_fire5000Bulltes, amount, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Play Pistol10 & Play Pistol 25
    /// </summary>
    #region Pistol10&25
    static void PlayPistol10(int amount)
    {
        // Gets 1 per game while the stored count is 0 to 10, and 10 per game once it exceeds 510.
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_PlayPistol10, amount, (bool success) =>
            {
            });
        }
    }

    static void RevealPlayPistol25()
    {
        Social.ReportProgress(_PlayPistol25, 0.0, (bool success) =>
        {
        });
    }

    /// <summary>
    /// Seeded with 10 steps at a stored count of 10, then +1 per game for stored counts 11 to 25,
    /// and +25 per game past 510.
    /// </summary>
    static void PlayPistol25(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_PlayPistol25, amount, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Play Pistol 50 & Play Pistol 100
    /// </summary>
    #region Pistol50&100
    static void RevealPlayPistol50()
    {
        Social.ReportProgress(_PlayPistol50, 0.0, (bool success) =>
        {
        });
    }
    static void PlayPistol50(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_PlayPistol50, amount, (bool success) =>
            {
            });
        }
    }

    static void RevealPlayPistol100()
    {
        Social.ReportProgress(_PlayPistol100, 0.0, (bool success) =>
        {
        });
    }
    /// <summary>
    /// Seeded with 50 at a stored count of 50, then +1 for stored counts 51 to 100.
    /// </summary>
    static void PlayPistol100(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_PlayPistol100, amount, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Play Pistol 250 & Play Pistol 500
    /// </summary>
    #region Pistol250&500
    static void RevealPlayPistol250()
    {
        Social.ReportProgress(_PlayPistol250, 0.0, (bool success) =>
        {
        });
    }
    static void PlayPistol250(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_PlayPistol250, amount, (bool success) =>
            {
            });
        }
    }

    static void RevealPlayPistol500()
    {
        Social.ReportProgress(_PlayPistol500, 0.0, (bool success) =>
        {
        });
    }
    /// <summary>
    /// Seeded with 250, then +1 for stored counts 251 to 510. Past 510, each game adds 500.
    /// </summary>
    static void PlayPistol500(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_PlayPistol500, amount, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Play Rifle 10 & Play Rifle 25
    /// </summary>
    #region Rifle10&25
    static void PlayRifle10(int amount)
    {
        // Rifle counterpart of PlayPistol10, driven only by ReportRiflePlay.
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_PlayRifle10, amount, (bool success) =>
            {
            });
        }
    }

    static void RevealPlayRifle25()
    {
        Social.ReportProgress(_PlayRifle25, 0.0, (bool success) =>
        {
        });
    }
    static void PlayRifle25(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_PlayRifle25, amount, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Play Rifle 50 & Play rifle 100
    /// </summary>
    #region Rifle50&100
    static void RevealPlayRifle50()
    {
        Social.ReportProgress(_PlayRifle50, 0.0, (bool success) =>
        {
        });
    }
    static void PlayRifle50(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_PlayRifle50, amount, (bool success) =>
            {
            });
        }
    }

    static void RevealPlayRifle100()
    {
        Social.ReportProgress(_PlayRifle100, 0.0, (bool success) =>
        {
        });
    }
    static void PlayRifle100(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_PlayRifle100, amount, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Play Rifle 250 & PlayRifle 500
    /// </summary>
    #region Rifle250&500
    static void RevealPlayRifle250()
    {
        Social.ReportProgress(_PlayRifle250, 0.0, (bool success) =>
        {
        });
    }
    static void PlayRifle250(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_PlayRifle250, amount, (bool success) =>
            {
            });
        }
    }

    static void RevealPlayRifle500()
    {
        Social.ReportProgress(_PlayRifle500, 0.0, (bool success) =>
        {
        });
    }
    static void PlayRifle500(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_PlayRifle500, amount, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Play Sniper 10 & Play Sniper 25 
    /// </summary>
    #region Sniper10&25
    static void PlaySniper10(int amount)
    {
        // Sniper counterpart of PlayPistol10, driven only by ReportSniperPlay.
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_PlaySniper10, amount, (bool success) =>
            {
            });
        }
    }
    static void RevealPlaySniper25()
    {
        Social.ReportProgress(_PlaySniper25, 0.0, (bool success) =>
        {
        });
    }
    static void PlaySniper25(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_PlaySniper25, amount, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Play Sniper 50 & Play Sniper 100
    /// </summary>
    #region Sniper50&100
    static void RevealPlaySniper50()
    {
        Social.ReportProgress(_PlaySniper50, 0.0, (bool success) =>
        {
        });
    }
    static void PlaySniper50(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_PlaySniper50, amount, (bool success) =>
            {
            });
        }
    }
    static void RevealPlaySniper100()
    {
        Social.ReportProgress(_PlaySniper100, 0.0, (bool success) =>
        {
        });
    }
    static void PlaySniper100(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_PlaySniper100, amount, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Play Sniper 250 & Play Sniper 500
    /// </summary>
    #region Sniper250&500
    static void RevealPlaySniper250()
    {
        Social.ReportProgress(_PlaySniper250, 0.0, (bool success) =>
        {
        });
    }
    static void PlaySniper250(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_PlaySniper250, amount, (bool success) =>
            {
            });
        }
    }
    static void RevealPlaySniper500()
    {
        Social.ReportProgress(_PlaySniper500, 0.0, (bool success) =>
        {
        });
    }
    static void PlaySniper500(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_PlaySniper500, amount, (bool success) =>
            {
            });
        }
    }
    #endregion

    /// <summary>
    /// Get 1000 & 5000 Score
    /// </summary>
    #region Get1000Score
    static void Report1000Score()
    {
        // Sent whenever a reported total score falls between 1000 and 4999, so the same unlock can
        // be sent many times.
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(_totalScore1000, 100.0, (bool success) =>
            {
            });
        }
    }

    /// <summary>
    /// Revealed from the 1000 to 4999 band. Like the other reveals, it is sent even while the user
    /// is signed out.
    /// </summary>
    static void Reveal5000Score()
    {
        Social.ReportProgress(_totalScore5000, 0.0, (bool success) =>
        {
        });
    }

    static void Report5000Score()
    {
        if (Social.localUser.authenticated)
        {
            // Unlocked only for scores from 5000 to 9999. A single higher score skips it, because
            // lower tiers are not re-sent.
            Social.ReportProgress(_totalScore5000, 100.0, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Get 10000 Score
    /// </summary>
    #region Get10000Score
    static void Reveal10000Score()
    {
        Social.ReportProgress(_totalScore10000, 0.0, (bool success) =>
        {
        });
    }

    static void Report10000Score()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(_totalScore10000, 100.0, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Get 25000 Score
    /// </summary>
    #region Get25000Score
    static void Reveal25000Score()
    {
        Social.ReportProgress(_totalScore25000, 0.0, (bool success) =>
        {
        });
    }

    static void Report25000Score()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(_totalScore25000, 100.0, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Get 50000 Score
    /// </summary>
    #region Get50000Score
    static void Reveal50000Score()
    {
        Social.ReportProgress(_totalScore50000, 0.0, (bool success) =>
        {
        });
    }

    static void Report50000Score()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(_totalScore50000, 100.0, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Fail 50 Times
    /// </summary>
    #region Fail50Times
    static void Fail50Times()
    {
        // Called from ReportFail when 50 to 99 failures are stored.
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(_fail50Times, 100.0, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Fail 100 Times
    /// </summary>
    #region Fail100Times
    static void Fail100Times()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(_fail100Times, 100.0, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Fail 250 Times
    /// </summary>
    #region Fail250Times
    static void Fail250Times()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(_fail250Times, 100.0, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Fail 1000 Times
    /// </summary>
    #region Fail1000Times
    static void Fail1000Times()
    {
        if (Social.localUser.authenticated)
        {

            // Sent only when 1000 to 1049 failures are stored.
            Social.ReportProgress(_fail1000Times, 100.0, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Get 25 total High Hits
    /// </summary>
    #region 25 high hits
    static void Get25HighHits(int amount)
    {
        // Every ReportVeryHighHit call adds its full amount here and to the 100, 250 and 1000
        // tiers alike.
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_veryHighHit25, amount, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Get 100 total High Hits in total
    /// </summary>
    #region 100 high hits
    static void RevealGet100HighHits()
    {
        Social.ReportProgress(_veryHighHit100, 0.0, (bool success) =>
        {
        });
    }

    /// <summary>
    /// Counts toward its target in parallel with the 25 tier rather than starting after it.
    /// </summary>
    static void Get100HighHits(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_veryHighHit100, amount, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Get 250 total High Hits
    /// </summary>
    #region 250 high hits
    static void RevealGet250HighHits()
    {
        Social.ReportProgress(_veryHighHit250, 0.0, (bool success) =>
        {
        });
    }

    static void Get250HighHits(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_veryHighHit250, amount, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Get 1000 total High Hits
    /// </summary>
    #region 1000 high hits
    static void RevealGet1000HighHits()
    {
        Social.ReportProgress(_veryHighHit1000, 0.0, (bool success) =>
        {
        });
    }

    static void Get1000HighHits(int amount)
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).IncrementAchievement(_veryHighHit1000, amount, (bool success) =>
            {
            });
        }
    }
    #endregion


    /// <summary>
    /// Reached x.00 score
    /// </summary>
    public static void Get10_00Score()
    {
        // Public, unlike the tier helpers, so other classes can unlock it directly. No counter is
        // kept, and each call by a signed-in user sends 100.0 again.
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(_GetPure10_00Score, 100.0, (bool success) =>
            {
            });
        }
    }

    /// <summary>
    /// reached 9.99
    /// </summary>
    public static void Get9_99Score()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(_Get9_99Score, 100.0, (bool success) =>
            {
            });
        }
    }

    /// <summary>
    /// Same single-shot unlock pattern. The method itself compares no scores; it only sends the
    /// unlock.
    /// </summary>
    public static void GetExactScore()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(_getExactScoreAsRequired, 100.0, (bool success) =>
            {
            });
        }
    }

    /// <summary>
    /// Single-shot unlock that checks nothing about the level or weapon itself.
    /// </summary>
    public static void PlayLastLevelWithGun()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(_playLastLevelWithGun, 100.0, (bool success) =>
            {
            });
        }
    }

    public static void PlayLastLevelWithRifle()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(_playLastLevelWithRifle, 100.0, (bool success) =>
            {
            });
        }
    }

    public static void PlayLastLevelWithSniper()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(_playLastLevelWithSniper, 100.0, (bool success) =>
            {
            });
        }
    }

    /// <summary>
    /// Checks no weapon history itself; it only sends the unlock for a signed-in user.
    /// </summary>
    public static void PlayWithEveryWeapon()
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(_playWithEveryWeapon, 100.0, (bool success) =>
            {
            });
        }
    }
    #endregion
}
