/*
 * Assigns the hard-mode leaderboard and achievement ids to one of two id sets when the component
 * starts, then turns gameplay events into Unity Social calls against Google Play Games through
 * static report methods. Counters for bullets, plays per weapon, fails and very high hits are kept
 * in PlayerPrefs under "Hard_" keys. Each report method reads its stored count, chooses which
 * achievements to unlock, reveal or increment, and writes the new count back. Unlocks send 100
 * percent through Social.ReportProgress, reveals send 0 percent, and tiered counts go through
 * PlayGamesPlatform.IncrementAchievement. The ids are static and stay null until Start has run on
 * an instance, so that has to happen before any report.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;

/// <summary>
/// Derives from MonoBehaviour only so that Unity calls Start. Every other member is static, so the
/// game calls the report methods without holding a reference to this component.
/// </summary>
public class PlayServicesHard : MonoBehaviour
{
	/// <summary>
	/// Every id field below is static and shared by all instances. The last Start to run decides
	/// which id set the report methods use.
	/// </summary>
	public static string Hard_leaderboardID;					//the ID of top scorers leaderboard
	public static string Hard_GoHHardOrGoHome;					//GPGS Achievement for getting played the level
	public static string _Hard_fire100Bullets;					//GPGS Achievements about bullets
	public static string _Hard_fire250Bullets;
	public static string _Hard_fire500Bullets;
	public static string _Hard_fire1000Bullets;
	public static string _Hard_fire2500Bullets;
	/// <summary>
	/// The spelling of this field is kept as is. Both Hard_RevealFire5000Bullets and
	/// Hard_Fire5000Bullets read it.
	/// </summary>
	public static string _Hard_fire5000Bulltes;
	public static string _Hard_PlayPistol10;					//GPGS Achievements about playing with Gun
	public static string _Hard_PlayPistol25;
	public static string _Hard_PlayPistol50;
	public static string _Hard_PlayPistol100;
	public static string _Hard_PlayPistol250;
	public static string _Hard_PlayPistol500;
	public static string _Hard_PlayRifle10;						//GPGS Achievements about playing with Rifle
	public static string _Hard_PlayRifle25;
	public static string _Hard_PlayRifle50;
	public static string _Hard_PlayRifle100;
	public static string _Hard_PlayRifle250;
	public static string _Hard_PlayRifle500;
	public static string _Hard_PlaySniper10;					//GPGS Achievements about playing with Sniper
	public static string _Hard_PlaySniper25;
	public static string _Hard_PlaySniper50;
	public static string _Hard_PlaySniper100;
	public static string _Hard_PlaySniper250;
	public static string _Hard_PlaySniper500;
	public static string _Hard_totalScore1000;					//GPGS Achievements about score
	public static string _Hard_totalScore5000;
	public static string _Hard_totalScore10000;
	public static string _Hard_totalScore25000;
	public static string _Hard_totalScore50000;
	public static string _Hard_fail50Times;						//GPGS Achievements about fail
	public static string _Hard_fail100Times;
	public static string _Hard_fail250Times;
	public static string _Hard_fail1000Times;
    /// <summary>
    /// No counter feeds these three ids. The public methods at the end of the file unlock them
    /// directly whenever the caller asks.
    /// </summary>
    public static string _Hard_GetPure10_00Score;				//GPGS Achievements about fancy score
    public static string _Hard_Get9_99Score;
    public static string _Hard_getExactScoreAsRequired;
    public static string _Hard_veryHighHit25;				   //GPGS Achievements about high hits
    public static string _Hard_veryHighHit100;
    public static string _Hard_veryHighHit250;
    public static string _Hard_veryHighHit1000;
    public static string _Hard_playLastLevelWithGun;     //GPGS Achievements about the last level with specific weapon
    public static string _Hard_playLastLevelWithRifle;
    public static string _Hard_playLastLevelWithSniper;
    public static string _Hard_playWithEveryWeapon;          //Achievement for using all weapons

    void Start()
	{
        // Reads LevelManagerScript.Instance, so that instance has to exist when this Start runs.
        // The flag selects the PRO or the FREE set of ids.
        if (LevelManagerScript.Instance._pro)
        {
            // The PRO branch fills exactly the same fields as the FREE branch, so after Start
            // every id is non-null whichever branch ran.
            Hard_leaderboardID = "PRO_HARD_LEADERBOARD_ID";
            Hard_GoHHardOrGoHome = "PRO_HARD_GO_HARD_OR_GO_HOME_ID";
            _Hard_fire100Bullets = "PRO_HARD_FIRE_100_BULLETS_ID";
            _Hard_fire250Bullets = "PRO_HARD_FIRE_250_BULLETS_ID";
            _Hard_fire500Bullets = "PRO_HARD_FIRE_500_BULLETS_ID";
            _Hard_fire1000Bullets = "PRO_HARD_FIRE_1000_BULLETS_ID";
            _Hard_fire2500Bullets = "PRO_HARD_FIRE_2500_BULLETS_ID";
            _Hard_fire5000Bulltes = "PRO_HARD_FIRE_5000_BULLETS_ID";
            _Hard_PlayPistol10 = "PRO_HARD_PLAY_PISTOL_10_ID";
            _Hard_PlayPistol25 = "PRO_HARD_PLAY_PISTOL_25_ID";
            _Hard_PlayPistol50 = "PRO_HARD_PLAY_PISTOL_50_ID";
            _Hard_PlayPistol100 = "PRO_HARD_PLAY_PISTOL_100_ID";
            _Hard_PlayPistol250 = "PRO_HARD_PLAY_PISTOL_250_ID";
            _Hard_PlayPistol500 = "PRO_HARD_PLAY_PISTOL_500_ID";
            _Hard_PlayRifle10 = "PRO_HARD_PLAY_RIFLE_10_ID";
            _Hard_PlayRifle25 = "PRO_HARD_PLAY_RIFLE_25_ID";
            _Hard_PlayRifle50 = "PRO_HARD_PLAY_RIFLE_50_ID";
            _Hard_PlayRifle100 = "PRO_HARD_PLAY_RIFLE_100_ID";
            _Hard_PlayRifle250 = "PRO_HARD_PLAY_RIFLE_250_ID";
            _Hard_PlayRifle500 = "PRO_HARD_PLAY_RIFLE_500_ID";
            _Hard_PlaySniper10 = "PRO_HARD_PLAY_SNIPER_10_ID";
            _Hard_PlaySniper25 = "PRO_HARD_PLAY_SNIPER_25_ID";
            _Hard_PlaySniper50 = "PRO_HARD_PLAY_SNIPER_50_ID";
            _Hard_PlaySniper100 = "PRO_HARD_PLAY_SNIPER_100_ID";
            _Hard_PlaySniper250 = "PRO_HARD_PLAY_SNIPER_250_ID";
            _Hard_PlaySniper500 = "PRO_HARD_PLAY_SNIPER_500_ID";
            _Hard_totalScore1000 = "PRO_HARD_TOTAL_SCORE_1000_ID";
            _Hard_totalScore5000 = "PRO_HARD_TOTAL_SCORE_5000_ID";
            _Hard_totalScore10000 = "PRO_HARD_TOTAL_SCORE_10000_ID";
            _Hard_totalScore25000 = "PRO_HARD_TOTAL_SCORE_25000_ID";
            _Hard_totalScore50000 = "PRO_HARD_TOTAL_SCORE_50000_ID";
            _Hard_fail50Times = "PRO_HARD_FAIL_50_TIMES_ID";
            _Hard_fail100Times = "PRO_HARD_FAIL_100_TIMES_ID";
            _Hard_fail250Times = "PRO_HARD_FAIL_250_TIMES_ID";
            _Hard_fail1000Times = "PRO_HARD_FAIL_1000_TIMES_ID";
            _Hard_GetPure10_00Score = "PRO_HARD_GET_PURE_10_00_SCORE_ID";
            _Hard_Get9_99Score = "PRO_HARD_GET_9_99_SCORE_ID";
            _Hard_getExactScoreAsRequired = "PRO_HARD_GET_EXACT_SCORE_ID";
            _Hard_veryHighHit25 = "PRO_HARD_VERY_HIGH_HIT_25_ID";
            _Hard_veryHighHit100 = "PRO_HARD_VERY_HIGH_HIT_100_ID";
            _Hard_veryHighHit250 = "PRO_HARD_VERY_HIGH_HIT_250_ID";
            _Hard_veryHighHit1000 = "PRO_HARD_VERY_HIGH_HIT_1000_ID";
            _Hard_playLastLevelWithGun = "PRO_HARD_LAST_LEVEL_WITH_GUN_ID";
            _Hard_playLastLevelWithRifle = "PRO_HARD_LAST_LEVEL_WITH_RIFLE_ID";
            _Hard_playLastLevelWithSniper = "PRO_HARD_LAST_LEVEL_WITH_SNIPER_ID";
            _Hard_playWithEveryWeapon = "PRO_HARD_PLAY_WITH_EVERY_WEAPON_ID";
        }
        else
        {
            // The FREE set. It has the same field order and coverage as the PRO branch above.
            Hard_leaderboardID = "FREE_HARD_LEADERBOARD_ID";
            Hard_GoHHardOrGoHome = "FREE_HARD_GO_HARD_OR_GO_HOME_ID";
            _Hard_fire100Bullets = "FREE_HARD_FIRE_100_BULLETS_ID";
            _Hard_fire250Bullets = "FREE_HARD_FIRE_250_BULLETS_ID";
            _Hard_fire500Bullets = "FREE_HARD_FIRE_500_BULLETS_ID";
            _Hard_fire1000Bullets = "FREE_HARD_FIRE_1000_BULLETS_ID";
            _Hard_fire2500Bullets = "FREE_HARD_FIRE_2500_BULLETS_ID";
            _Hard_fire5000Bulltes = "FREE_HARD_FIRE_5000_BULLETS_ID";
            _Hard_PlayPistol10 = "FREE_HARD_PLAY_PISTOL_10_ID";
            _Hard_PlayPistol25 = "FREE_HARD_PLAY_PISTOL_25_ID";
            _Hard_PlayPistol50 = "FREE_HARD_PLAY_PISTOL_50_ID";
            _Hard_PlayPistol100 = "FREE_HARD_PLAY_PISTOL_100_ID";
            _Hard_PlayPistol250 = "FREE_HARD_PLAY_PISTOL_250_ID";
            _Hard_PlayPistol500 = "FREE_HARD_PLAY_PISTOL_500_ID";
            _Hard_PlayRifle10 = "FREE_HARD_PLAY_RIFLE_10_ID";
            _Hard_PlayRifle25 = "FREE_HARD_PLAY_RIFLE_25_ID";
            _Hard_PlayRifle50 = "FREE_HARD_PLAY_RIFLE_50_ID";
            _Hard_PlayRifle100 = "FREE_HARD_PLAY_RIFLE_100_ID";
            _Hard_PlayRifle250 = "FREE_HARD_PLAY_RIFLE_250_ID";
            _Hard_PlayRifle500 = "FREE_HARD_PLAY_RIFLE_500_ID";
            _Hard_PlaySniper10 = "FREE_HARD_PLAY_SNIPER_10_ID";
            _Hard_PlaySniper25 = "FREE_HARD_PLAY_SNIPER_25_ID";
            _Hard_PlaySniper50 = "FREE_HARD_PLAY_SNIPER_50_ID";
            _Hard_PlaySniper100 = "FREE_HARD_PLAY_SNIPER_100_ID";
            _Hard_PlaySniper250 = "FREE_HARD_PLAY_SNIPER_250_ID";
            _Hard_PlaySniper500 = "FREE_HARD_PLAY_SNIPER_500_ID";
            _Hard_totalScore1000 = "FREE_HARD_TOTAL_SCORE_1000_ID";
            _Hard_totalScore5000 = "FREE_HARD_TOTAL_SCORE_5000_ID";
            _Hard_totalScore10000 = "FREE_HARD_TOTAL_SCORE_10000_ID";
            _Hard_totalScore25000 = "FREE_HARD_TOTAL_SCORE_25000_ID";
            _Hard_totalScore50000 = "FREE_HARD_TOTAL_SCORE_50000_ID";
            _Hard_fail50Times = "FREE_HARD_FAIL_50_TIMES_ID";
            _Hard_fail100Times = "FREE_HARD_FAIL_100_TIMES_ID";
            _Hard_fail250Times = "FREE_HARD_FAIL_250_TIMES_ID";
            _Hard_fail1000Times = "FREE_HARD_FAIL_1000_TIMES_ID";
            _Hard_GetPure10_00Score = "FREE_HARD_GET_PURE_10_00_SCORE_ID";
            _Hard_Get9_99Score = "FREE_HARD_GET_9_99_SCORE_ID";
            _Hard_getExactScoreAsRequired = "FREE_HARD_GET_EXACT_SCORE_ID";
            _Hard_veryHighHit25 = "FREE_HARD_VERY_HIGH_HIT_25_ID";
            _Hard_veryHighHit100 = "FREE_HARD_VERY_HIGH_HIT_100_ID";
            _Hard_veryHighHit250 = "FREE_HARD_VERY_HIGH_HIT_250_ID";
            _Hard_veryHighHit1000 = "FREE_HARD_VERY_HIGH_HIT_1000_ID";
            _Hard_playLastLevelWithGun = "FREE_HARD_LAST_LEVEL_WITH_GUN_ID";
            _Hard_playLastLevelWithRifle = "FREE_HARD_LAST_LEVEL_WITH_RIFLE_ID";
            _Hard_playLastLevelWithSniper = "FREE_HARD_LAST_LEVEL_WITH_SNIPER_ID";
            _Hard_playWithEveryWeapon = "FREE_HARD_PLAY_WITH_EVERY_WEAPON_ID";
        }
    }
	#region Reports Hard
	/// <summary>
	/// Reports top scores and updates leaderboard
	/// </summary>
	/// <param name="scoreToReport">Score to report.</param>
	public static void Hard_ReportNormalScore(int scoreToReport)
	{
		// The callback ignores the result, and unlike the unlock helpers there is no sign-in check
		// before the score is sent to the leaderboard.
		Social.ReportScore(scoreToReport, Hard_leaderboardID, success => {});
	}

    /// <summary>
    /// Reports bullet num and updates achievements for fired bullets
    /// </summary>
    public static void Hard_ReportFiredBullets(int amount)
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so the first batch starts from zero.
		// This value is the total before the current batch is added.
		int bulletAmount=PlayerPrefs.GetInt("Hard_totalBullets");
        // Only totals from 100 to 249 reach this branch. For example, stored 90 plus a batch of 20
        // gives 110, which unlocks 100 and reveals 250.
        if (bulletAmount+amount >= 100 && (bulletAmount+amount)<250)
        {
			// The 100-bullet unlock is sent only when signed in. The 250 reveal is sent either
			// way.
			Hard_Fire100Bullets();
			Hard_RevealFire250Bullets();
		}
        else if (bulletAmount+amount >= 250 && (bulletAmount+amount)<300)
        {
			// Totals from 250 to 299 unlock both of the first two tiers at once. For example,
			// stored 240 plus a batch of 20 gives 260. A total of exactly 250 ends here and not in
			// the block further down, which needs more than 250.
			Hard_Fire100Bullets();
			Hard_Fire250Bullets();
		}

		// The four incremental tiers get the raw batch size on every call, whatever the total is.
		// A batch of 10 adds 10 to each of the 500, 1000, 2500 and 5000 achievements.
		Hard_Fire500Bullets (amount);
		Hard_Fire1000Bullets (amount);
		Hard_Fire2500Bullets (amount);
		Hard_Fire5000Bullets (amount);

        // This block runs when the new total is above 250 and the stored total is below 6000. It
        // unlocks 100 and 250 again, then adds whole tier sizes based on the stored total. For
        // example, stored 0 with a batch of 300 skips both branches above because 300 is not below
        // 300, and only the two unlocks here fire.
        if ((bulletAmount+amount)>250 && bulletAmount<6000)
        {
			Hard_Fire100Bullets();
			Hard_Fire250Bullets();
            // This tests the stored total from before the batch, not the new total. Stored 990
            // plus 20 adds nothing here, and the next call, with 1010 stored, adds 1000 to the
            // 1000 tier. As a trace, stored 3000 plus 10 adds 1000 to the 1000 tier and 2500 to
            // the 2500 tier, on top of the 10 already added above.
            if (bulletAmount > 5000)
            {
				Hard_Fire1000Bullets (1000);
				Hard_Fire2500Bullets (2500);
				Hard_Fire5000Bullets (5000);
			}
            else if (bulletAmount > 2500)
            {
				Hard_Fire1000Bullets (1000);
				Hard_Fire2500Bullets (2500);
			}        
            else if (bulletAmount > 1000)
            {
				Hard_Fire1000Bullets (1000);
			}                                                           
		}
		// The sum is stored on every call, including batches that matched no branch.
		PlayerPrefs.SetInt("Hard_totalBullets",(bulletAmount+amount));
	}

    /// <summary>
    /// Reports pistol plays and updates achievements for pistol plays
    /// </summary>
    public static void Hard_ReportPistolPlay()
	{
		// This is the count before the current play, so the first pistol play sees 0.
		int pistolPlayAmount=PlayerPrefs.GetInt("Hard_totalPistolPlays");
        // This band covers stored counts 0 to 10, so the 10 tier gets one increment for each of
        // those 11 values.
        if (pistolPlayAmount <= 10)
        {
			Hard_PlayPistol10 (1);

            // Inside this band only a stored count of exactly 10 gets through. It reveals the 25
            // tier and adds 10 to it at once, so the play after that (stored 11) lands in the next
            // band and adds 1.
            if (pistolPlayAmount >= 10)
            {
				Hard_RevealPlayPistol25 ();
				Hard_PlayPistol25 (10);
			}
		}
        else if (pistolPlayAmount > 10 && pistolPlayAmount <= 25)
        {
			// Adds 1 to the 25 tier while the stored count is 11 to 25. At exactly 25 the step
			// below also seeds the 50 tier with 25.
			Hard_PlayPistol25 (1);

            if (pistolPlayAmount >= 25)
            {
				Hard_RevealPlayPistol50 ();
				Hard_PlayPistol50 (25);
			}
		}
        else if (pistolPlayAmount > 25 && pistolPlayAmount <= 50)
        {
			// Same pattern one tier up. A stored 50 adds 1 to the 50 tier, then reveals the 100
			// tier and adds 50 to it.
			Hard_PlayPistol50 (1);

            if (pistolPlayAmount >= 50)
            {
				Hard_RevealPlayPistol100 ();
				Hard_PlayPistol100 (50);
			}
		}
        else if (pistolPlayAmount > 50 && pistolPlayAmount <= 100)
        {
			// Adds 1 to the 100 tier for stored counts 51 to 100. At 100 the 250 tier is revealed
			// and given 100.
			Hard_PlayPistol100 (1);

            if (pistolPlayAmount >= 100)
            {
				Hard_RevealPlayPistol250 ();
				Hard_PlayPistol250 (100);
			}
		}
        else if (pistolPlayAmount > 100 && pistolPlayAmount <= 250)
        {
			// Adds 1 to the 250 tier for stored counts 101 to 250. At 250 the 500 tier is revealed
			// and given 250.
			Hard_PlayPistol250 (1);

            if (pistolPlayAmount >= 250)
            {
				Hard_RevealPlayPistol500 ();
				Hard_PlayPistol500 (250);
			}
		}
        else if (pistolPlayAmount > 250 && pistolPlayAmount <= 510)
        {
			// Adds 1 to the 500 tier for stored counts 251 to 510.
			Hard_PlayPistol500 (1);
		}
        else if (pistolPlayAmount > 500)
        {
			// Counts 501 to 510 were already taken by the band above, so only 511 and higher get
			// here. Every such play adds the full size of each of the six tiers.
			Hard_PlayPistol10 (10);
			Hard_PlayPistol25 (25);
			Hard_PlayPistol50 (50);
			Hard_PlayPistol100 (100);
			Hard_PlayPistol250 (250);
			Hard_PlayPistol500 (500);
		}

		// The count rises by one on every call, whichever band ran.
		PlayerPrefs.SetInt("Hard_totalPistolPlays",pistolPlayAmount+1);
	}

    /// <summary>
    /// Reports rifle plays and updates achievements for rifle plays
    /// </summary>
    public static void Hard_ReportRiflePlay()
	{
		// Works the same way as the pistol counter, with its own key. The first rifle play reads
		// 0.
		int riflePlayAmount=PlayerPrefs.GetInt("Hard_totalRiflePlays");
        if (riflePlayAmount <= 10)
        {
			Hard_PlayRifle10 (1);

            // Only a stored count of exactly 10 reaches this. It reveals the 25 tier and gives it
            // 10, so that tier starts level with the plays already counted.
            if (riflePlayAmount >= 10)
            {
				Hard_RevealPlayRifle25 ();
				Hard_PlayRifle25 (10);
			}
		}
        else if (riflePlayAmount > 10 && riflePlayAmount <= 25)
        {
			// Stored counts 11 to 25 add 1 here. At exactly 25 the 50 tier is revealed and seeded
			// with 25.
			Hard_PlayRifle25 (1);

            if (riflePlayAmount >= 25)
            {
				Hard_RevealPlayRifle50 ();
				Hard_PlayRifle50 (25);
			}
		}
        else if (riflePlayAmount > 25 && riflePlayAmount <= 50)
        {
			// Stored counts 26 to 50 add 1 here. At 50 the 100 tier is revealed and seeded with
			// 50.
			Hard_PlayRifle50 (1);

            if (riflePlayAmount >= 50)
            {
				Hard_RevealPlayRifle100 ();
				Hard_PlayRifle100 (50);
			}
		}
        else if (riflePlayAmount > 50 && riflePlayAmount <= 100)
        {
			// Stored counts 51 to 100 add 1 here. At 100 the 250 tier is revealed and seeded with
			// 100.
			Hard_PlayRifle100 (1);

            if (riflePlayAmount >= 100)
            {
				Hard_RevealPlayRifle250 ();
				Hard_PlayRifle250 (100);
			}
		}
        else if (riflePlayAmount > 100 && riflePlayAmount <= 250)
        {
			// Stored counts 101 to 250 add 1 here. At 250 the 500 tier is revealed and seeded with
			// 250.
			Hard_PlayRifle250 (1);

            if (riflePlayAmount >= 250)
            {
				Hard_RevealPlayRifle500 ();
				Hard_PlayRifle500 (250);
			}
		}
        else if (riflePlayAmount > 250 && riflePlayAmount <= 510)
        {
			// Like the pistol counter, this band runs up to 510.
			Hard_PlayRifle500 (1);
		}
        else if (riflePlayAmount > 500)
        {
			// Only stored counts of 511 and higher reach this. Each such play adds every tier's
			// full size.
			Hard_PlayRifle10 (10);
			Hard_PlayRifle25 (25);
			Hard_PlayRifle50 (50);
			Hard_PlayRifle100 (100);
			Hard_PlayRifle250 (250);
			Hard_PlayRifle500 (500);
		}

		// Stores the incremented count whatever branch ran.
		PlayerPrefs.SetInt("Hard_totalRiflePlays",riflePlayAmount+1);
	}

    /// <summary>
    /// Reports sniper plays and updates achievements for sniper plays
    /// </summary>
    public static void Hard_ReportSniperPlay()
	{
		// The count read here is from before the current sniper play, and it starts at 0 when the
		// key is missing.
		int sniperPlayAmount=PlayerPrefs.GetInt("Hard_totalSniperPlays");
        if (sniperPlayAmount <= 10)
        {
			Hard_PlaySniper10 (1);

            // A stored count of exactly 10 reveals the 25 tier and seeds it with 10.
            if (sniperPlayAmount >= 10)
            {
				Hard_RevealPlaySniper25 ();
				Hard_PlaySniper25 (10);
			}
		}
        else if (sniperPlayAmount > 10 && sniperPlayAmount <= 25)
        {
			// Stored counts 11 to 25 add 1 here. At 25 the 50 tier is revealed and seeded with 25.
			Hard_PlaySniper25 (1);

            if (sniperPlayAmount >= 25)
            {
				Hard_RevealPlaySniper50 ();
				Hard_PlaySniper50 (25);
			}
		}
        else if (sniperPlayAmount > 25 && sniperPlayAmount <= 50)
        {
			// Stored counts 26 to 50 add 1 here. At 50 the 100 tier is revealed and seeded with
			// 50.
			Hard_PlaySniper50 (1);

            if (sniperPlayAmount >= 50)
            {
				Hard_RevealPlaySniper100 ();
				Hard_PlaySniper100 (50);
			}
		}
        else if (sniperPlayAmount > 50 && sniperPlayAmount <= 100)
        {
			// Stored counts 51 to 100 add 1 here. At 100 the 250 tier is revealed and seeded with
			// 100.
			Hard_PlaySniper100 (1);

            if (sniperPlayAmount >= 100)
            {
				Hard_RevealPlaySniper250 ();
				Hard_PlaySniper250 (100);
			}
		}
        else if (sniperPlayAmount > 100 && sniperPlayAmount <= 250)
        {
			// Stored counts 101 to 250 add 1 here. At 250 the 500 tier is revealed and seeded with
			// 250.
			Hard_PlaySniper250 (1);

            if (sniperPlayAmount >= 250)
            {
				Hard_RevealPlaySniper500 ();
				Hard_PlaySniper500 (250);
			}
		}
        else if (sniperPlayAmount > 250 && sniperPlayAmount <= 500)
        {
			// This band stops at 500, unlike the pistol and rifle bands that stop at 510.
			Hard_PlaySniper500 (1);
		}
        else if (sniperPlayAmount > 500)
        {
			// Because the band above ends at 500, stored counts from 501 on reach this branch, and
			// every tier gets its full size.
			Hard_PlaySniper10 (10);
			Hard_PlaySniper25 (25);
			Hard_PlaySniper50 (50);
			Hard_PlaySniper100 (100);
			Hard_PlaySniper250 (250);
			Hard_PlaySniper500 (500);
		}
			
		// Written on every call, so the next play reads one more.
		PlayerPrefs.SetInt("Hard_totalSniperPlays",sniperPlayAmount+1);
	}

    /// <summary>
    /// Reports sum of the score and updates achievements about total score
    /// </summary>
	public static void Hard_ReportTotalScore(float score)
	{
        // Nothing is stored here, so the caller must pass the running total. Only the band that
        // contains the score is reported. It unlocks that tier and reveals the next one. For
        // example, 7000 unlocks 5000 and reveals 10000. Scores under 1000 send nothing.
        if (score >= 1000 && score < 5000)
        {
			Hard_Report1000Score ();
			Hard_Reveal5000Score ();
		}
        else if (score >= 5000 && score < 10000)
        {
			Hard_Report5000Score ();
			Hard_Reveal10000Score ();
		}
        else if (score >= 10000 && score < 25000)
        {
			Hard_Report10000Score ();
			Hard_Reveal25000Score ();
		}
        else if (score >= 25000 && score < 50000)
        {
			Hard_Report25000Score ();
			Hard_Reveal50000Score ();
		}
        else if (score >= 50000)
        {
			// The top tier has no higher tier to reveal, so only the unlock is sent. It is sent
			// again on every call with a score of 50000 or more.
			Hard_Report50000Score ();
		}
	}

    /// <summary>
    /// Reports fail amount and updates achievements about failing
    /// </summary>
    public static void Hard_ReportFail()
	{
		// This is the count before this fail. The bands below compare against it, so a stored 50,
		// seen on the 51st call, unlocks the 50 tier.
		int failAmount=PlayerPrefs.GetInt("Hard_totalFails");
        // Every call whose stored count falls in a band sends that tier's unlock again. For
        // example, stored counts 50 to 99 each resend the 50-fail unlock.
        if (failAmount >= 50 && failAmount < 100)
        {
			Hard_Fail50Times ();
		}
        else if (failAmount >= 100 && failAmount < 250)
        {
			Hard_Fail100Times ();
		}
        else if (failAmount >= 250 && failAmount < 1000)
        {
			Hard_Fail250Times ();
		}
        else if (failAmount >= 1000 && failAmount < 1050)
        {
			// This band ends at 1049. From a stored 1050 on, no achievement is sent, but the
			// counter keeps rising.
			Hard_Fail1000Times ();
		}
		// The counter is incremented even when no band matched, for example while the stored count
		// is still below 50.
		PlayerPrefs.SetInt("Hard_totalFails",failAmount+1);
	}

    /// <summary>
    /// Reports total high hits and updates achievements about very high hits
    /// </summary>
    public static void Hard_ReportVeryHighHit(int amount)
    {
        // The stored total is only used to compute the new total. The tier increments below take
        // the batch amount directly.
        int highHitAmount = PlayerPrefs.GetInt("Hard_totalHighHits");
        // All four tiers get the same batch amount. A batch of 3 adds 3 to each of the 25, 100,
        // 250 and 1000 achievements.
        Hard_Get25HighHits(amount);
        Hard_Get100HighHits(amount);
        Hard_Get250HighHits(amount);
        Hard_Get1000HighHits(amount);       
        // The new total is saved after the increments have been sent.
        PlayerPrefs.SetInt("Hard_totalHighHits", highHitAmount + amount);
    }
	#endregion

	#region Fire Bullets Acheievements
	/// <summary>
	/// Updates fire 100 bullets achievement
	/// </summary>
	private static void Hard_Fire100Bullets()
	{
		// Unlock helpers send only while the local user is signed in, and their success callback
		// does nothing.
		if (Social.localUser.authenticated)
			Social.ReportProgress(_Hard_fire100Bullets,100.0f, (bool success) => {
				if(success){}
			});
	}

	/// <summary>
	/// Reveals fire 250 bullets achievement
	/// </summary>
	private static void Hard_RevealFire250Bullets()
	{
		// Reveal helpers have no sign-in check. They report 0 percent so the achievement becomes
		// visible without any progress.
		Social.ReportProgress(_Hard_fire250Bullets,0.0f, (bool success) => {
		});
	}

	/// <summary>
	/// Updates fire 250 bullets achievement
	/// </summary>
	private static void Hard_Fire250Bullets()
	{
		if (Social.localUser.authenticated)
			Social.ReportProgress(_Hard_fire250Bullets,100.0f, (bool success) => {
				if(success){}
			});
	}
	
	/// <summary>
	/// Reveals fire 500 bullets achievement
	/// </summary>
	private static void Hard_RevealFire500Bullets()
	{
		Social.ReportProgress(_Hard_fire500Bullets,0.0f, (bool success) => {
		});
	}

	/// <summary>
	/// Updates fire 500 bullets achievement
	/// </summary>
	private static void Hard_Fire500Bullets(int amount)
	{
		// The explicit cast needs Social.Active to be a PlayGamesPlatform. Any other active
		// platform throws InvalidCastException here. The call is reached only when signed in.
		if (Social.localUser.authenticated)
		{
			((PlayGamesPlatform)Social.Active).IncrementAchievement(_Hard_fire500Bullets, amount, success => {});
		}
	}
	
	/// <summary>
	/// Reveals fire 1000 bullets achievement
	/// </summary>
	private static void Hard_RevealFire1000Bullets()
	{
		// Sends 0 percent for the 1000-bullet id with no sign-in check.
		Social.ReportProgress(_Hard_fire1000Bullets,0.0f, (bool success) => {
		});
	}

	/// <summary>
	/// Updates fire 1000 bullets achievement
	/// </summary>
	private static void Hard_Fire1000Bullets(int amount)
	{
		// Called with the batch size from Hard_ReportFiredBullets, and with a flat 1000 from its
		// catch-up block once the stored total is above 1000.
		if (Social.localUser.authenticated)
		{
			( (PlayGamesPlatform) Social.Active ).IncrementAchievement (
				_Hard_fire1000Bullets, amount, success => {});
		}
	}
	
	/// <summary>
	/// Reveals fire 2500 bullets achievement
	/// </summary>
	private static void Hard_RevealFire2500Bullets()
	{
		// Sends 0 percent for the 2500-bullet id with no sign-in check.
		Social.ReportProgress(_Hard_fire2500Bullets,0.0f, (bool success) => {
		});
	}

	/// <summary>
	/// Updates fire 2500 bullets achievement
	/// </summary>
	private static void Hard_Fire2500Bullets(int amount)
	{
		// Gets the batch size on every report, plus a flat 2500 when the stored total is above
		// 2500 and below 6000.
		if (Social.localUser.authenticated)
		{
			( (PlayGamesPlatform) Social.Active ).IncrementAchievement (
				_Hard_fire2500Bullets, amount, success => {});
		}
	}
	
	/// <summary>
	/// Reveals fire 5000 bullets achievement
	/// </summary>
	private static void Hard_RevealFire5000Bullets()
	{
		// Uses the same id field as Hard_Fire5000Bullets, so reveal and increment refer to the
		// same achievement.
		Social.ReportProgress(_Hard_fire5000Bulltes,0.0f, (bool success) => {
		});
	}

	/// <summary>
	/// Updates fire 5000 bullets achievement
	/// </summary>
	private static void Hard_Fire5000Bullets(int amount)
	{
		// Gets the batch size on every report, plus a flat 5000 when the stored total is above
		// 5000 and below 6000.
		if (Social.localUser.authenticated)
		{
			( (PlayGamesPlatform) Social.Active ).IncrementAchievement (
				_Hard_fire5000Bulltes, amount, success => {});
		}
	}
	#endregion
	#region Pistol Plays Achievements
	/// <summary>
	/// Updates pistol play 10 achievement
	/// </summary>
	private static void Hard_PlayPistol10(int amount)
	{
		// Called with 1 for each pistol play while the stored count is at most 10, and with 10 on
		// each play once the count is past the last band.
		if (Social.localUser.authenticated)
		{
			( (PlayGamesPlatform) Social.Active ).IncrementAchievement (
				_Hard_PlayPistol10, amount, success => {});
		}
	}

	/// <summary>
	/// Reveals pistol play 25 achievement
	/// </summary>
	private static void Hard_RevealPlayPistol25()
	{
		// Only triggered when the stored pistol count is exactly 10, right before that tier is
		// seeded with 10.
		Social.ReportProgress(_Hard_PlayPistol25,0.0f, (bool success) => {
		});
	}
	/// <summary>
	/// Updates pistol play 25 achievement
	/// </summary>
	private static void Hard_PlayPistol25(int amount)
	{
		// Receives 10 as a seed, then 1 for each play in the 11 to 25 band, then 25 on each play
		// past the last band.
		if (Social.localUser.authenticated)
		{
			( (PlayGamesPlatform) Social.Active ).IncrementAchievement (
				_Hard_PlayPistol25, amount, success => {});
		}
	}

	/// <summary>
	/// Reveals pistol play 50 achievement
	/// </summary>
	private static void Hard_RevealPlayPistol50()
	{
		// Triggered when the stored pistol count is exactly 25.
		Social.ReportProgress(_Hard_PlayPistol50,0.0f, (bool success) => {
		});
	}
	/// <summary>
	/// Updates pistol play 50 achievement
	/// </summary>
	private static void Hard_PlayPistol50(int amount)
	{
		// Receives 25 as a seed, then 1 for each play in the 26 to 50 band.
		if (Social.localUser.authenticated)
		{
			( (PlayGamesPlatform) Social.Active ).IncrementAchievement (
				_Hard_PlayPistol50, amount, success => {});
		}
	}

	/// <summary>
	/// Reveals pistol play 100 achievement
	/// </summary>
	private static void Hard_RevealPlayPistol100()
	{
		// Triggered when the stored pistol count is exactly 50.
		Social.ReportProgress(_Hard_PlayPistol100,0.0f, (bool success) => {
		});
	}
	/// <summary>
	/// Updates pistol play 100 achievement
	/// </summary>
	private static void Hard_PlayPistol100(int amount)
	{
		// Receives 50 as a seed, then 1 for each play in the 51 to 100 band.
		if (Social.localUser.authenticated)
		{
			( (PlayGamesPlatform) Social.Active ).IncrementAchievement (
				_Hard_PlayPistol100, amount, success => {});
		}
	}

	/// <summary>
	/// Reveals pistol play 250 achievement
	/// </summary>
	private static void Hard_RevealPlayPistol250()
	{
		// Triggered when the stored pistol count is exactly 100.
		Social.ReportProgress(_Hard_PlayPistol250,0.0f, (bool success) => {
		});
	}
	/// <summary>
	/// Updates pistol play 250 achievement
	/// </summary>
	private static void Hard_PlayPistol250(int amount)
	{
		// Receives 100 as a seed, then 1 for each play in the 101 to 250 band.
		if (Social.localUser.authenticated)
		{
			( (PlayGamesPlatform) Social.Active ).IncrementAchievement (
				_Hard_PlayPistol250, amount, success => {});
		}
	}

	/// <summary>
	/// Reveals pistol play 500 achievement
	/// </summary>
	private static void Hard_RevealPlayPistol500()
	{
		// Triggered when the stored pistol count is exactly 250.
		Social.ReportProgress(_Hard_PlayPistol500,0.0f, (bool success) => {
		});
	}
	/// <summary>
	/// Updates pistol play 500 achievement
	/// </summary>
	private static void Hard_PlayPistol500(int amount)
	{
		// Receives 250 as a seed, then 1 for each play in the 251 to 510 band, then 500 on each
		// play after that.
		if (Social.localUser.authenticated)
		{
			( (PlayGamesPlatform) Social.Active ).IncrementAchievement (
				_Hard_PlayPistol500, amount, success => {});
		}
	}
	#endregion
	#region Play Rifle Achievements
	/// <summary>
	/// Updates rifle plays 10 achievement
	/// </summary>
	private static void Hard_PlayRifle10(int amount)
	{
		// Needs PlayGamesPlatform as the active platform, like every increment helper, and is
		// skipped when the user is not signed in.
		if (Social.localUser.authenticated)
		{
			( (PlayGamesPlatform) Social.Active ).IncrementAchievement (
				_Hard_PlayRifle10, amount, success => {});
		}
	}

	/// <summary>
	/// Reveals rifle plays 25 achievement
	/// </summary>
	private static void Hard_RevealPlayRifle25()
	{
		// Triggered when the stored rifle count is exactly 10, with no sign-in check.
		Social.ReportProgress(_Hard_PlayRifle25,0.0f, (bool success) => {
		});
	}

	/// <summary>
	/// Updates rifle plays 25 achievement
	/// </summary>
	private static void Hard_PlayRifle25(int amount)
	{
		// Receives 10 as a seed, then 1 for each rifle play in the 11 to 25 band.
		if (Social.localUser.authenticated)
		{
			( (PlayGamesPlatform) Social.Active ).IncrementAchievement (
				_Hard_PlayRifle25, amount, success => {});
		}
	}

	/// <summary>
	/// Reveals rifle plays 50 achievement
	/// </summary>
	private static void Hard_RevealPlayRifle50()
	{
		// Triggered when the stored rifle count is exactly 25.
		Social.ReportProgress(_Hard_PlayRifle50,0.0f, (bool success) => {
		});
	}

	/// <summary>
	/// Updates rifle plays 50 achievement
	/// </summary>
	private static void Hard_PlayRifle50(int amount)
	{
		// Receives 25 as a seed, then 1 for each rifle play in the 26 to 50 band.
		if (Social.localUser.authenticated)
		{
			( (PlayGamesPlatform) Social.Active ).IncrementAchievement (
				_Hard_PlayRifle50, amount, success => {});
		}
	}

	/// <summary>
	/// Reveals rifle plays 100 achievement
	/// </summary>
	private static void Hard_RevealPlayRifle100()
	{
		// Triggered when the stored rifle count is exactly 50.
		Social.ReportProgress(_Hard_PlayRifle100,0.0f, (bool success) => {
		});
	}

	/// <summary>
	/// Updates rifle plays 100 achievement
	/// </summary>
	private static void Hard_PlayRifle100(int amount)
	{
		// Receives 50 as a seed, then 1 for each rifle play in the 51 to 100 band.
		if (Social.localUser.authenticated)
		{
			( (PlayGamesPlatform) Social.Active ).IncrementAchievement (
				_Hard_PlayRifle100, amount, success => {});
		}
	}

	/// <summary>
	/// Reveals rifle plays 250 achievement
	/// </summary>
	private static void Hard_RevealPlayRifle250()
	{
		// Triggered when the stored rifle count is exactly 100.
		Social.ReportProgress(_Hard_PlayRifle250,0.0f, (bool success) => {
		});
	}

	/// <summary>
	/// Updates rifle plays 250 achievement
	/// </summary>
	private static void Hard_PlayRifle250(int amount)
	{
		// Receives 100 as a seed, then 1 for each rifle play in the 101 to 250 band.
		if (Social.localUser.authenticated)
		{
			( (PlayGamesPlatform) Social.Active ).IncrementAchievement (
				_Hard_PlayRifle250, amount, success => {});
		}
	}

	/// <summary>
	/// Reveals rifle plays 500 achievement
	/// </summary>
	private static void Hard_RevealPlayRifle500()
	{
		// Triggered when the stored rifle count is exactly 250.
		Social.ReportProgress(_Hard_PlayRifle500,0.0f, (bool success) => {
		});
	}

	/// <summary>
	/// Updates rifle plays 500 achievement
	/// </summary>
	private static void Hard_PlayRifle500(int amount)
	{
		// Receives 250 as a seed, then 1 for each rifle play up to a stored count of 510.
		if (Social.localUser.authenticated)
		{
			( (PlayGamesPlatform) Social.Active ).IncrementAchievement (
				_Hard_PlayRifle500, amount, success => {});
		}
	}
	#endregion
	#region Play Sniper Achievements
	/// <summary>
	/// Updates sniper plays 10 achievement
	/// </summary>
	private static void Hard_PlaySniper10(int amount)
	{
		// Called with 1 for stored sniper counts 0 to 10, and with 10 on each play once the count
		// is above 500.
		if (Social.localUser.authenticated)
		{
			( (PlayGamesPlatform) Social.Active ).IncrementAchievement (
				_Hard_PlaySniper10, amount, success => {});
		}
	}
	
	/// <summary>
	/// Reveals sniper play 25 achievement
	/// </summary>
	private static void Hard_RevealPlaySniper25()
	{
		// Triggered when the stored sniper count is exactly 10.
		Social.ReportProgress(_Hard_PlaySniper25,0.0f, (bool success) => {
		});
	}
	/// <summary>
	/// Updates sniper play 25 achievement
	/// </summary>
	private static void Hard_PlaySniper25(int amount)
	{
		// Receives 10 as a seed, then 1 for each sniper play in the 11 to 25 band.
		if (Social.localUser.authenticated)
		{
			( (PlayGamesPlatform) Social.Active ).IncrementAchievement (
				_Hard_PlaySniper25, amount, success => {});
		}
	}
	
	/// <summary>
	/// Reveals sniper play 50 achievement
	/// </summary>
	private static void Hard_RevealPlaySniper50()
	{
		// Triggered when the stored sniper count is exactly 25.
		Social.ReportProgress(_Hard_PlaySniper50,0.0f, (bool success) => {
		});
	}
	/// <summary>
	/// Updates sniper play 50 achievement
	/// </summary>
	private static void Hard_PlaySniper50(int amount)
	{
		// Receives 25 as a seed, then 1 for each sniper play in the 26 to 50 band.
		if (Social.localUser.authenticated)
		{
			( (PlayGamesPlatform) Social.Active ).IncrementAchievement (
				_Hard_PlaySniper50, amount, success => {});
		}
	}
	
	/// <summary>
	/// Reveals sniper play 100 achievement
	/// </summary>
	private static void Hard_RevealPlaySniper100()
	{
		// Triggered when the stored sniper count is exactly 50.
		Social.ReportProgress(_Hard_PlaySniper100,0.0f, (bool success) => {
		});
	}
	/// <summary>
	/// Updates sniper play 100 achievement
	/// </summary>
	private static void Hard_PlaySniper100(int amount)
	{
		// Receives 50 as a seed, then 1 for each sniper play in the 51 to 100 band.
		if (Social.localUser.authenticated)
		{
			( (PlayGamesPlatform) Social.Active ).IncrementAchievement (
				_Hard_PlaySniper100, amount, success => {});
		}
	}
	
	/// <summary>
	/// Reveals sniper play 250 achievement
	/// </summary>
	private static void Hard_RevealPlaySniper250()
	{
		// Triggered when the stored sniper count is exactly 100.
		Social.ReportProgress(_Hard_PlaySniper250,0.0f, (bool success) => {
		});
	}
	/// <summary>
	/// Updates sniper play 250 achievement
	/// </summary>
	private static void Hard_PlaySniper250(int amount)
	{
		// Receives 100 as a seed, then 1 for each sniper play in the 101 to 250 band.
		if (Social.localUser.authenticated)
		{
			( (PlayGamesPlatform) Social.Active ).IncrementAchievement (
				_Hard_PlaySniper250, amount, success => {});
		}
	}
	
	/// <summary>
	/// Reveals sniper play 500 achievement
	/// </summary>
	private static void Hard_RevealPlaySniper500()
	{
		// Triggered when the stored sniper count is exactly 250.
		Social.ReportProgress(_Hard_PlaySniper500,0.0f, (bool success) => {
		});
	}
	/// <summary>
	/// Updates sniper play 500 achievement
	/// </summary>
	private static void Hard_PlaySniper500(int amount)
	{
		// Receives 250 as a seed, then 1 for each sniper play up to a stored count of 500, then
		// 500 on each play after that.
		if (Social.localUser.authenticated)
		{
			( (PlayGamesPlatform) Social.Active ).IncrementAchievement (
				_Hard_PlaySniper500, amount, success => {});
		}
	}
	#endregion
	#region Total Score Achievements
	/// <summary>
	/// Updates 1000 score achievement
	/// </summary>
	private static void Hard_Report1000Score()
	{
		// Sent again on every Hard_ReportTotalScore call with a score from 1000 up to 4999.
		if (Social.localUser.authenticated)
			Social.ReportProgress(_Hard_totalScore1000,100.0f, (bool success) => {
				if(success){}
			});
	}
	
	/// <summary>
	/// Reveals 5000 score achievement
	/// </summary>
	private static void Hard_Reveal5000Score()
	{
		// Paired with the 1000 unlock, so the next tier shows as soon as the first is earned.
		Social.ReportProgress(_Hard_totalScore5000,0.0f, (bool success) => {
		});
	}

	/// <summary>
	/// Updates 5000 score achievement
	/// </summary>
	private static void Hard_Report5000Score()
	{
		// Sent for scores from 5000 up to 9999. The 1000 tier is not sent again in that band.
		if (Social.localUser.authenticated)
			Social.ReportProgress(_Hard_totalScore5000,100.0f, (bool success) => {
				if(success){}
			});
	}
	
	/// <summary>
	/// Reveals 10000 score achievement
	/// </summary>
	private static void Hard_Reveal10000Score()
	{
		// Sent together with the 5000 unlock.
		Social.ReportProgress(_Hard_totalScore10000,0.0f, (bool success) => {
		});
	}

	/// <summary>
	/// Updates 10000 score achievement
	/// </summary>
	private static void Hard_Report10000Score()
	{
		// Sent for scores from 10000 up to 24999.
		if (Social.localUser.authenticated)
			Social.ReportProgress(_Hard_totalScore10000,100.0f, (bool success) => {
				if(success){}
			});
	}
	
	/// <summary>
	/// Reveals 25000 score achievement
	/// </summary>
	private static void Hard_Reveal25000Score()
	{
		// Sent together with the 10000 unlock.
		Social.ReportProgress(_Hard_totalScore25000,0.0f, (bool success) => {
		});
	}

	/// <summary>
	/// Updates 25000 score achievement
	/// </summary>
	private static void Hard_Report25000Score()
	{
		// Sent for scores from 25000 up to 49999.
		if (Social.localUser.authenticated)
			Social.ReportProgress(_Hard_totalScore25000,100.0f, (bool success) => {
				if(success){}
			});
	}
	
	/// <summary>
	/// Reveals 50000 score achievement
	/// </summary>
	private static void Hard_Reveal50000Score()
	{
		// Sent together with the 25000 unlock.
		Social.ReportProgress(_Hard_totalScore50000,0.0f, (bool success) => {
		});
	}

	/// <summary>
	/// Updates 50000 score achievement
	/// </summary>
	private static void Hard_Report50000Score()
	{
		// Sent for any score of 50000 or more.
		if (Social.localUser.authenticated)
			Social.ReportProgress(_Hard_totalScore50000,100.0f, (bool success) => {
				if(success){}
			});
	}
	#endregion
	#region Fail Count Achievements
	/// <summary>
	/// Updates fail 50 achievement
	/// </summary>
	private static void Hard_Fail50Times()
	{
		// Sent for each fail while the stored fail count is 50 to 99.
		if (Social.localUser.authenticated)
			Social.ReportProgress(_Hard_fail50Times,100.0f, (bool success) => {
				if(success){}
			});
	}

	/// <summary>
	/// Updates fail 100 achievement
	/// </summary>
	private static void Hard_Fail100Times()
	{
		// Sent for each fail while the stored fail count is 100 to 249.
		if (Social.localUser.authenticated)
			Social.ReportProgress(_Hard_fail100Times,100.0f, (bool success) => {
				if(success){}
			});
	}

	/// <summary>
	/// Updates fail 250 achievement
	/// </summary>
	private static void Hard_Fail250Times()
	{
		// Sent for each fail while the stored fail count is 250 to 999.
		if (Social.localUser.authenticated)
			Social.ReportProgress(_Hard_fail250Times,100.0f, (bool success) => {
				if(success){}
			});
	}
	
	/// <summary>
	/// Updates fail 1000 achievement
	/// </summary>
	private static void Hard_Fail1000Times()
	{
		// Sent for each fail while the stored fail count is 1000 to 1049.
		if (Social.localUser.authenticated)
			Social.ReportProgress(_Hard_fail1000Times,100.0f, (bool success) => {
				if(success){}
			});
	}
	#endregion
	#region Get Very High Hit Achievements
	/// <summary>
	/// Update Get 25 Very High Hit achievement
	/// </summary>
	private static void Hard_Get25HighHits(int amount)
	{
		// Receives the batch amount from Hard_ReportVeryHighHit, the same value that the three
		// other high-hit tiers receive.
		if (Social.localUser.authenticated)
		{
			((PlayGamesPlatform)Social.Active).IncrementAchievement(_Hard_veryHighHit25, amount, success => { });
		}
	}
	
	/// <summary>
	/// Reveal Get 100 Very High Hit achievement
	/// </summary>
	private static void Hard_RevealGet100HighHits()
	{
		// Sends 0 percent for the 100-hit id with no sign-in check.
		Social.ReportProgress(_Hard_veryHighHit100, 0.0f, (bool success) => {
		});
	}

	/// <summary>
	/// Update Get 100 Very High Hit achievement
	/// </summary>
	private static void Hard_Get100HighHits(int amount)
	{
		// Gets the same batch amount as the 25 tier on every report.
		if (Social.localUser.authenticated)
		{
			((PlayGamesPlatform)Social.Active).IncrementAchievement(_Hard_veryHighHit100, amount, success => { });
		}
	}

	/// <summary>
	/// Reveal Get 250 Very High Hit achievement
	/// </summary>
	private static void Hard_RevealGet250HighHits()
	{
		// Sends 0 percent for the 250-hit id with no sign-in check.
		Social.ReportProgress(_Hard_veryHighHit250, 0.0f, (bool success) => {
		});
	}
	
	/// <summary>
	/// Update Get 250 Very High Hit achievement
	/// </summary>
	private static void Hard_Get250HighHits(int amount)
	{
		// Gets the same batch amount as the other high-hit tiers.
		if (Social.localUser.authenticated)
		{
			((PlayGamesPlatform)Social.Active).IncrementAchievement(_Hard_veryHighHit250, amount, success => { });
		}
	}

	/// <summary>
	/// Reveal Get 1000 Very High Hit achievement
	/// </summary>
	private static void Hard_RevealGet1000HighHits()
	{
		// Sends 0 percent for the 1000-hit id with no sign-in check.
		Social.ReportProgress(_Hard_veryHighHit1000, 0.0f, (bool success) => {
		});
	}
	
	/// <summary>
	/// Update Get 1000 Very High Hit achievement
	/// </summary>
	private static void Hard_Get1000HighHits(int amount)
	{
		// Gets the same batch amount as the other high-hit tiers.
		if (Social.localUser.authenticated)
		{
			((PlayGamesPlatform)Social.Active).IncrementAchievement(_Hard_veryHighHit1000, amount, success => { });
		}
	}
	#endregion

	#region Score Achievement
	/// <summary>
	/// Updates get 10.00 score achievement
	/// </summary>
	public static void Hard_Get10_00Score()
	{
		// Public and not tied to any stored counter. The caller decides when the score qualifies,
		// and every call sends the full unlock again.
		if (Social.localUser.authenticated)
			Social.ReportProgress(_Hard_GetPure10_00Score,100.0f, (bool success) => {
				if(success){}
			});
	}
	
	/// <summary>
	/// Updates get 9.99 score achievement
	/// </summary>
	public static void Hard_Get9_99Score()
	{
		// Like the 10.00 unlock, this keeps no state and resends 100 percent on each call while
		// signed in.
		if (Social.localUser.authenticated)
			Social.ReportProgress(_Hard_Get9_99Score,100.0f, (bool success) => {
				if(success){}
			});
	}
	
	/// <summary>
	/// Updates get xx score achievement
	/// </summary>
	public static void Hard_GetExactScore()
	{
		// The required score is not checked here. The caller has to have compared the score before
		// calling.
		if (Social.localUser.authenticated)
			Social.ReportProgress(_Hard_getExactScoreAsRequired,100.0f, (bool success) => {
				if(success){}
			});
	}

	/// <summary>
	/// play last level with gun achievement
	/// </summary>
	public static void Hard_PlayLastLevelWithGun()
	{
        // Sends the unlock whenever it is called while signed in. Nothing here checks which level
        // or weapon was used.
        if (Social.localUser.authenticated)
            Social.ReportProgress(_Hard_playLastLevelWithGun, 100.0f, (bool success) => {
                if (success) { }
            });
	}

    /// <summary>
    /// play last level with rifle achievement
    /// </summary>
    public static void Hard_PlayLastLevelWithRifle()
    {
        // Same pattern as the gun variant, with the rifle id.
        if (Social.localUser.authenticated)
            Social.ReportProgress(_Hard_playLastLevelWithRifle, 100.0f, (bool success) => {
                if (success) { }
            });
    }

    /// <summary>
    /// play last level with sniper achievement
    /// </summary>
    public static void Hard_PlayLastLevelWithSniper()
    {
        // Same pattern as the gun variant, with the sniper id.
        if (Social.localUser.authenticated)
            Social.ReportProgress(_Hard_playLastLevelWithSniper, 100.0f, (bool success) => {
                if (success) { }
            });
    }

    /// <summary>
    /// play with every weapon achievement
    /// </summary>
    public static void Hard_PlayWithEveryWeapon()
    {
        // This method does not track which weapons have been used. The caller must know that all
        // of them were, and only the unlock is sent.
        if (Social.localUser.authenticated)
            Social.ReportProgress(_Hard_playWithEveryWeapon, 100.0f, (bool success) => {
                if (success) { }
            });
    }

    /// <summary>
    /// Unlocks the id held in Hard_GoHHardOrGoHome, the level-played achievement, and is skipped
    /// when the user is not signed in.
    /// </summary>
    public static void GoHardOrGoHome()
    {
        if (Social.localUser.authenticated)
            Social.ReportProgress(Hard_GoHHardOrGoHome, 100.0f, (bool success) => {
                if (success) { }
            });
    }
    #endregion
}
