using System;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One short test a job of the game, played through the example's scenes.</summary>
public class JobTests : GameTest
{
    [Fact]
    public void Loader_parses_the_levels_and_opens_the_game()
    {
        StartGame();
        Assert.NotNull(LM);
        Assert.StartsWith("== MainMenu", Screen());
        // Exactly one GameModeSelection exists after start; the same check after scene reloads
        // shows it is not made twice.
        Assert.Single(Host.Objects, o => o.GetComponent<GameModeSelection>() != null);

        // Reads the private static internalXML by reflection and stores a copy under levelsxml
        // with each reqScore of 64 turned into 99, so the two parsers can be told apart:
        // ParseLocalXML still yields 64, ParseWebXML yields 99.
        string copy = ((string)typeof(GameModeSelection).GetField("internalXML", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null))
            .Replace("<reqScore>64</reqScore>", "<reqScore>99</reqScore>");
        PlayerPrefs.SetString("levelsxml", copy);
        GameModeSelection.ParseLocalXML();
        // Gives 50 pistol, 50 rifle and 30 sniper levels, so index 29 below is the last sniper
        // level.
        Assert.Equal(new[] { 50, 50, 30 }, new[] { GameModeSelection.pistolLevels.Length, GameModeSelection.rifleLevels.Length, GameModeSelection.sniperLevels.Length });
        PrecisionLevel first = GameModeSelection.pistolLevels[0];
        // Distance, ammo, required score, timer flag and time of the first pistol level: 5 m, 10
        // shots, 64 points and no timer.
        Assert.Equal((5, 10, 64, false, 0), (first.targetDistance, first.numberOfAmmo, first.reqScore, first.useTimer, first.time));
        Assert.Equal((1000, 4, 32, true, 14), (GameModeSelection.sniperLevels[29].targetDistance, GameModeSelection.sniperLevels[29].numberOfAmmo,
            GameModeSelection.sniperLevels[29].reqScore, GameModeSelection.sniperLevels[29].useTimer, GameModeSelection.sniperLevels[29].time));
        GameModeSelection.ParseWebXML();
        Assert.Equal(99, GameModeSelection.pistolLevels[0].reqScore);
    }

    [Fact]
    public void Carousel_wraps_describes_locks_and_remembers_the_gun()
    {
        StartGame();
        Click("Play");
        Click("Previous");
        // Previous from the first gun wraps to the last index, 28, shown as Custom29, and NextGun
        // from there wraps back to 0.
        Assert.Equal(28, Gun);
        // Dropping carriage returns lets the newline check hold whichever line ending the screen
        // text uses.
        Assert.Contains("Custom29\n  [Choose]", Screen().Replace("\r", ""));
        Click("NextGun");
        Assert.Equal(0, Gun);
        Assert.Contains("CARTRIDGE: 9×21mm", Text("Description"));
        // Thirteen clicks reach gun 13, which is locked and offers a free unlock; ten more reach
        // gun 23, whose GoPro button reports an opened store URL.
        for (int i = 0; i < 13; i++) Click("NextGun");
        Assert.Contains("[Choose locked]", Screen());
        Assert.Contains("[UnlockForFree]", Screen());
        for (int i = 0; i < 10; i++) Click("NextGun");
        Assert.Equal(23, Gun);
        Assert.Contains("[GoPro]", Screen());
        Click("GoPro");
        Assert.Contains(Host.Reports, r => r.StartsWith("open url https://play.google.com/store/apps/details?id="));

        // After a restart the carousel opens on gun 23 again, so the gun shown last is kept.
        Restart();
        Click("Play");
        Assert.Equal(23, Gun);
    }

    [Fact]
    public void Mode_switch_is_kept_and_hard_mode_has_its_own_scores()
    {
        StartGame();
        // With hard mode on, its own button shows as locked; after a restart the mode holds and
        // Normal is offered instead.
        Click("Hard");
        Assert.True(LM.hardMode);
        Assert.Contains("[Hard locked]", Screen());
        Restart();
        Assert.True(LM.hardMode);
        Assert.Contains("[Normal]", Screen());
        Brief(0);
        // Level 1 asks 85 points in hard mode, against 64 in normal.
        Assert.Equal("85 pts", Briefing.reqScoreDisplay.text);
        Click("Start");
        Assert.Equal("HARD", LM.gameModeDisplay.transform.GetChild(0).GetComponent<Text>().text);
        Shoot(10);
        EndOfRound();
        // Hard bests go to their own key, and the normal key for the same gun and level stays 0.
        Assert.True(PlayerPrefs.GetFloat("bestScoreGunHard1level0") >= 85);
        Assert.Equal(0f, PlayerPrefs.GetFloat("bestScoreGun1level0"));
        Click("Home");
        Click("Normal");
        // Switching back writes hardModeOn as 0.
        Assert.Equal(0, PlayerPrefs.GetInt("hardModeOn"));
    }

    [Fact]
    public void Level_list_shows_distances_bests_and_unlocks_by_the_level_before()
    {
        StartGame();
        // Bests show with two decimals. Level 2 is open after level 1's best, while level 3 stays
        // locked with level 2's best at 74.99, and level 50 is locked too.
        PlayerPrefs.SetFloat("bestScoreGun1level0", 70.5f);
        PlayerPrefs.SetFloat("bestScoreGun1level1", 74.99f);
        Click("Play");
        Click("Choose");
        string screen = Screen();
        Assert.Contains("[Level1 | Level 1 | 5m | 70.50]", screen);
        Assert.Contains("[Level2 | Level 2 | 10m | 74.99]", screen);
        Assert.Contains("[Level3 locked | Level 3 | 20m]", screen);
        Assert.Contains("[Level50 locked | Level 50 | 100m]", screen);
    }

    [Fact]
    public void Briefing_shows_level_ammo_distance_points_and_time()
    {
        StartGame();
        // A best of 200 on level index 9 opens Level11, whose briefing has a 6 second timer; level
        // 1 has none and shows ∞.
        PlayerPrefs.SetFloat("bestScoreGun1level9", 200);
        Brief(0);
        Assert.Equal(("Level 1", "10", "5M", "64 pts"), (Briefing.levelID.text, Briefing.ammoDisplay.text, Briefing.distanceDisplay.text, Briefing.reqScoreDisplay.text));
        Assert.Contains("Time: ∞", Screen());
        // Escape leaves the briefing for the level list.
        Host.PressKey(KeyCode.Escape);
        Click("Level11");
        Assert.Equal("6 S", Briefing.timeDisplay.text);
    }

    [Fact]
    public void Round_is_aimed_fired_scored_and_its_best_kept()
    {
        StartGame();
        StartRound(0);
        Assert.Equal("10 / 12", LM.bulletDisplay.text);
        Shoot(10);
        EndOfRound();
        Assert.Equal("MISSION COMPLETED", LM.levelStatusDisplay.text);
        // Each shot row holds the two-digit shot number, a score of 9 point something and HIT,
        // separated by tabs.
        Assert.Matches(@"^01\t-\t9\.\d\d\t\t-\t\tHIT$", Text("Shot1"));
        Assert.Matches(@"^10\t-\t9\.\d\d\t\t-\t\tHIT$", Text("Shot10"));
        float best = PlayerPrefs.GetFloat("bestScoreGun1level0");
        // The round's score text equals the stored best in 0.00 format, and after a restart the
        // list shows that figure, with level 2 open but without a best.
        Assert.Equal(LM.roundOverCurrentScoreDisplay.text, best.ToString("0.00"));

        Restart();
        Click("Play");
        Click("Choose");
        Assert.Contains("[Level1 | Level 1 | 5m | " + best.ToString("0.00") + "]", Screen());
        Assert.Contains("[Level2 | Level 2 | 10m]", Screen());
    }

    [Fact]
    public void After_a_round_replay_next_home_and_back()
    {
        StartGame();
        StartRound(0);
        Shoot(10);
        EndOfRound();
        Click("Replay");
        // Replay restores the ten bullets and hides the round-over panel; Next then briefs level
        // 2.
        Ready();
        Assert.Equal("10", LM.bulletsLeft.text);
        Assert.False(LM.roundOver.activeSelf);
        Shoot(10);
        EndOfRound();
        Click("Next");
        Assert.Equal("Level 2", Briefing.levelID.text);
        Click("Start");
        Ready();
        Assert.Equal("Level2", LM.levelNameDisplay.text);
        Shoot(10, 1f);
        EndOfRound();
        Host.PressKey(KeyCode.Escape);
        Assert.StartsWith("== LevelList", Screen());
        Click("Level1");
        Click("Start");
        Ready();
        Click("Home");
        Assert.StartsWith("== MainMenu", Screen());
        // Going home leaves the level manager without the gun the round held.
        Assert.True(LM.gun == null);
    }

    [Fact]
    public void Second_failure_offers_the_video_that_gives_two_bonus_shots()
    {
        StartGame();
        StartRound(0);
        // With 0.5f as second argument the ten shots fail the mission. The second failure, half a
        // second later and without EndOfRound, offers Watch with the video timer at 5 and keeps
        // the round-over panel hidden.
        Shoot(10, 0.5f);
        EndOfRound();
        Assert.Equal("MISSION FAILED", LM.levelStatusDisplay.text);
        Click("Replay");
        Shoot(10, 0.5f);
        Host.Wait(0.5f);
        Assert.StartsWith("[Watch]", Screen().Split('\n').Last(l => l.Contains("[Watch]")).Trim());
        Assert.Equal("5", LM.videoAdMenu.GetComponent<VideoTimerScript>().videoTimerDisplay.text);
        Assert.False(LM.roundOver.activeSelf);
        Click("Watch");
        // Watch asks the activity for the reward video. After 1.1 s the after-video panel is up,
        // and Claim gives two bullets whose rows follow as shots 11 and 12, with row 11 expected
        // in red.
        Assert.True(Reported("android ShowRewardVide0"));
        Host.Wait(1.1f);
        Assert.True(LM.afterRewardVideo.activeSelf);
        Click("Claim");
        Assert.Equal("2", LM.bulletsLeft.text);
        Shoot(2);
        EndOfRound();
        Assert.True(LM.roundOver.activeSelf);
        Assert.Matches(@"^12\t-\t9\.\d\d\t\t-\t\tHIT$", Text("Shot12"));
        Assert.Equal(Color.red, GameObject.Find("Shot11").GetComponent<Text>().color);
    }

    [Fact]
    public void Training_shoots_freely_at_chosen_distances_and_a_moving_target()
    {
        StartGame();
        Click("Training");
        Click("Choose");
        Ready();
        Assert.Equal("TRAINING", LM.levelNameDisplay.text);
        Assert.Contains("BulletsLeft: ∞", Screen());
        // Distance0 sets the target to 100, and its scale then drops below the scale it started
        // with.
        float near = LM.precisionTarget.transform.localScale.x;
        Click("Distances");
        Click("Distance0");
        Assert.Equal("100", GameObject.Find("Distance0").transform.GetChild(0).GetComponent<Text>().text);
        Assert.True(LM.precisionTarget.transform.localScale.x < near);
        // Fourteen shots, more than a level's ten, end nothing in training.
        Shoot(14);
        Assert.False(LM.roundOver.activeSelf);
        Assert.Equal("Required", LM.comboDisplay.transform.parent.GetComponent<Text>().text);
        float x = LM.precisionTarget.transform.position.x;
        Click("MovingTarget");
        // Half a second is 30 frames, enough for the moving target's x to change.
        Host.Wait(0.5f);
        Assert.NotEqual(x, LM.precisionTarget.transform.position.x);
    }

    [Fact]
    public void Settings_toggles_agree_and_are_kept()
    {
        StartGame();
        Click("Settings");
        // Four clicks leave Music, Effects and Vibration off and FlashLight on, so they start the
        // other way. After Ok and a restart the same states come back, along with the sensitivity
        // of 2.5 and the muted round-over source.
        Clicks("Music", "Effects", "Vibration", "FlashLight");
        Player.Set("Sensitivity", 2.5f);
        Click("Ok");
        Assert.True(LM.menuMusic.mute);
        Assert.False(LM.vibrationToggle.isOn);
        Assert.True(LM.flashToggle.isOn);
        Restart();
        Click("Settings");
        string screen = Screen();
        Assert.Contains("[ ] Music", screen);
        Assert.Contains("[ ] Effects", screen);
        Assert.Contains("[ ] Vibration", screen);
        Assert.Contains("[x] FlashLight", screen);
        Assert.Equal(2.5f, PlayerPrefs.GetFloat("sensitivity"));
        Assert.True(LM.roundOverSrc.mute);
    }

    [Fact]
    public void Play_games_signs_in_reports_and_shows_its_screens()
    {
        StartGame();
        Host.Wait(3f);
        Assert.Equal(Environment.UserName, LM.UserName.text);
        Assert.Contains("[LogOut]", Screen());
        Click("LogOut");
        Assert.Equal("Log In", LM.UserName.text);
        Click("LogIn");
        Host.Wait(0.1f);
        Assert.Equal(Environment.UserName, LM.UserName.text);
        StartRound(0);
        Shoot(10);
        EndOfRound();
        Click("Home");
        Click("Achievements");
        // One finished pistol round adds one step to the incremental achievement, and the
        // leaderboard shows level 1's best times 100, rounded to a whole number.
        Assert.Contains(Host.Reports, r => r.StartsWith("achievements: ") && r.Contains("BASIC_ACHIEVEMENT_PLAY_PISTOL_10 1 steps"));
        Click("Leaderboard");
        int total = (int)Math.Round(PlayerPrefs.GetFloat("bestScoreGun1level0") * 100);
        Assert.True(Reported("leaderboard BASIC_LEADERBOARD_ID: " + Environment.UserName + " " + total));
    }

    [Fact]
    public void Ads_banner_device_and_analytics_calls_go_to_the_activity()
    {
        StartGame();
        Brief(0);
        // The briefing reports the home ad call; Start reports the analytics event with the
        // weapon's object name and hides the banner.
        Assert.True(Reported("android reklama_Home"));
        Click("Start");
        Assert.True(Reported("android callFlurry MG_Precision_WeaponSelected***Pistol1(Clone)_1"));
        Assert.True(Reported("android HideBanner"));
        Click("Flash");
        Ready();
        // With Flash on, one shot reports both Vibrate and Flash.
        Click("Fire");
        Assert.True(Reported("android Vibrate"));
        Assert.True(Reported("android Flash"));
        Click("Home");
        Assert.True(Reported("android ShowBanner"));
        // Clearing the reports first means the HideBanner found afterwards came from Info and not
        // from Start.
        Host.Reports.Clear();
        Click("Info");
        Assert.True(Reported("android HideBanner"));
    }

    [Fact]
    public void Rate_prompt_and_free_offer_unlocking_a_gun()
    {
        StartGame();
        // The start in StartGame plus two restarts show no prompt. The fourth start shows RateUs,
        // and Later sets totalStarts to -2.
        Restart();
        Restart();
        Assert.DoesNotContain("RateUs", Screen());
        Restart();
        Assert.Contains("== RateUs", Screen());
        Click("Later");
        Assert.Equal(-2, PlayerPrefs.GetInt("totalStarts"));

        // Gun 13 unlocks through the Like offer, which reports an opened URL, and gun 14 through
        // the video offer after 1.1 s; after that no locked Choose is shown.
        Click("Play");
        while (Gun != 13) Click("NextGun");
        Click("UnlockForFree");
        Assert.Contains("[OfferVideo]", Screen());
        Click("OfferLike");
        Assert.Contains(Host.Reports, r => r.StartsWith("open url https://www.facebook.com/"));
        Assert.Equal(1, PlayerPrefs.GetInt("weaponUnlocked13"));
        Assert.Contains("[Choose]", Screen());
        Click("NextGun");
        Click("UnlockForFree");
        Click("OfferVideo");
        Host.Wait(1.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("weaponUnlocked14"));
        Assert.DoesNotContain("[Choose locked]", Screen());
    }

    [Fact]
    public void Back_button_chain_reaches_the_exit_menu_and_quits()
    {
        // Escape returns from Info, MoreApps and Settings to the main menu; there it opens Exit,
        // and a second Escape closes it again.
        StartGame();
        Click("Info");
        Host.PressKey(KeyCode.Escape);
        Click("MoreApps");
        Host.PressKey(KeyCode.Escape);
        Click("Settings");
        Host.PressKey(KeyCode.Escape);
        Assert.StartsWith("== MainMenu", Screen());
        Host.PressKey(KeyCode.Escape);
        Assert.StartsWith("== Exit", Screen());
        Host.PressKey(KeyCode.Escape);
        Assert.StartsWith("== MainMenu", Screen());
        Click("Info");
        Click("MoreGames");
        Assert.True(Reported("open url https://play.google.com/store/apps/developer?id=ExampleStudio"));
        // Two Escapes leave Settings and reach Exit, whose Yes sets QuitRequested.
        Host.PressKey(KeyCode.Escape);
        Click("Settings");
        Click("PrivacyPolicy");
        Assert.True(Reported("open url https://studio.example/privacy-policy/"));
        Host.PressKey(KeyCode.Escape);
        Host.PressKey(KeyCode.Escape);
        Click("Yes");
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void Clouds_drift_during_a_round_and_are_gone_after_home()
    {
        StartGame();
        StartRound(0);
        // The cloud manager's first five children, three of them active; one drifts over 60
        // frames, and Home deactivates all of them and sets the manager's count to 0.
        CloudsScript[] clouds = Enumerable.Range(0, 5).Select(i => LM.cloudManager.transform.GetChild(i).GetComponent<CloudsScript>()).ToArray();
        Assert.Equal(3, clouds.Count(c => c.gameObject.activeSelf));
        CloudsScript cloud = clouds.First(c => c.gameObject.activeSelf);
        Vector3 from = cloud.transform.position;
        Host.Wait(1f);
        Assert.NotEqual(from.x, cloud.transform.position.x);
        Click("Home");
        Assert.DoesNotContain(clouds, c => c.gameObject.activeSelf);
        Assert.Equal(0, LM.cloudManager.GetComponent<CloudManagerScript>().activeClouds);
    }

    [Fact]
    public void Scene_reload_keeps_the_static_state()
    {
        StartGame();
        StartRound(0);
        Shoot(10, 1f);
        EndOfRound();
        // Menu reloads the scene, so LM is a new instance while static counters carry on.
        // trackButtonClicks rises by one for that click, trackLevelAttempts stays 1, and the next
        // briefing does not report the home ad again.
        LevelManagerScript before = LM;
        int clicks = GameModeSelection.trackButtonClicks;
        Click("Menu");
        Assert.NotSame(before, LM);
        Assert.StartsWith("== MainMenu", Screen());
        Assert.Equal(clicks + 1, GameModeSelection.trackButtonClicks);
        Assert.Equal(1, GameModeSelection.trackLevelAttempts);
        Assert.Single(Host.Objects, o => o.GetComponent<GameModeSelection>() != null);
        Host.Reports.Clear();
        Brief(0);
        Assert.False(Reported("android reklama_Home"));
        // After four Escapes, Restart reloads the scene as well, without counting a click, and
        // only one GameModeSelection remains.
        for (int i = 0; i < 4; i++) Host.PressKey(KeyCode.Escape);
        before = LM;
        Click("Restart");
        Assert.NotSame(before, LM);
        Assert.Equal(clicks + 1, GameModeSelection.trackButtonClicks);
        Assert.Single(Host.Objects, o => o.GetComponent<GameModeSelection>() != null);
    }

    [Fact]
    public void Arcade_spawners_bring_their_targets_out_in_a_training_round_only()
    {
        // No arcade spawner is offered in a level round. In training, after 60 frames Linear1 is
        // out at x between -2.4 and -2.2 and Linear2 not yet, one pivot of four is active and each
        // active mole is up at y -0.6.
        StartGame();
        StartRound(0);
        Assert.DoesNotContain("[LinearTargets]", Screen());
        Clicks("Home", "Training", "Choose");
        Ready();
        Clicks("LinearTargets", "RotatingTargets", "Moles");
        // Searches all live objects, active or not, so a spawn that is still inactive can be
        // checked.
        GameObject Out(string name) { return Host.Objects.First(o => o.name == name); }
        Host.Wait(1f);
        Assert.True(Out("Linear1").activeSelf);
        Assert.InRange(Out("Linear1").transform.position.x, -2.4f, -2.2f);
        Assert.False(Out("Linear2").activeSelf);
        Assert.Single(Enumerable.Range(1, 4), i => Out("Pivot" + i).activeSelf);
        GameObject[] moles = Enumerable.Range(1, 4).Select(i => Out("Mole" + i)).Where(m => m.activeSelf).ToArray();
        Assert.NotEmpty(moles);
        Assert.All(moles, m => Assert.Equal(-0.6f, m.transform.position.y, 3));
        // After 126 more frames Linear2 is out and two rotating targets are active.
        Host.Wait(2.1f);
        Assert.True(Out("Linear2").activeSelf);
        Assert.Equal(2, LM.GetComponent<RotatingTargetManager>().activeTargets);
    }
}
