/*
 * Checks the rules the game keeps, using the GameTest helpers: hit scoring by distance, when a
 * best score is saved, magazine refills, time-outs, video offers, carousel locks, interstitial
 * pacing, achievement ladders and the fire behaviour of particular guns. Shots are placed as
 * fractions of Radius from the target centre, and NoVideo sends GameModeSelection the no-video
 * answer that the video-offer checks rely on.
 */
using System;
using System.Linq;
using GooglePlayGames;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules the jobs rest on, related cases grouped.</summary>
public class RuleTests : GameTest
{
    /// <summary>
    /// Half the width of the target collider's bounds. Every shot offset in this class is a
    /// multiple of it.
    /// </summary>
    static float Radius { get { return LM.precisionTarget.GetComponent<Collider2D>().bounds.extents.x; } }

    /// <summary>The activity's answer when it has no video to show.</summary>
    static void NoVideo()
    {
        // One frame runs before the status message is sent to the object named GameModeSelection.
        Host.Frame();
        GameObject.Find("GameModeSelection").SendMessage("IzAS_statusRewardVideo", "nema");
    }

    [Fact]
    public void Hit_scores_ten_at_the_centre_falling_to_a_miss_at_the_edge()
    {
        StartGame();
        StartRound(0);
        // The score falls linearly from 10 at the centre to 0 at the edge. A shot at half the
        // radius gives about 5, a shot at 0.9 of the radius gives about 1, and a shot outside the
        // edge shows MISS.
        Shoot(1);
        Assert.InRange(float.Parse(LM.scoreDisplay.text), 9.8f, 10f);
        Shoot(1, Radius / 2);
        Assert.InRange(float.Parse(LM.scoreDisplay.text), 4.8f, 5.2f);
        Shoot(1, 0, -Radius * 0.9f);
        Assert.InRange(float.Parse(LM.scoreDisplay.text), 0.5f, 1.5f);
        Shoot(1, Radius * 1.2f);
        Assert.Equal("MISS", LM.scoreDisplay.text);
    }

    [Fact]
    public void Best_score_is_saved_only_on_a_pass_that_beats_it()
    {
        StartGame();
        StartRound(0);
        // Ten shots at 0.6 of the radius score about 4 each, 30 to 50 in all, which fails the
        // round and leaves the best score at 0. Ten centre shots pass and are saved with two
        // decimals. A seeded 99.99 is not beaten, so it stays.
        Shoot(10, Radius * 0.6f);
        EndOfRound();
        Assert.Equal("MISSION FAILED", LM.levelStatusDisplay.text);
        Assert.InRange(float.Parse(LM.roundOverCurrentScoreDisplay.text), 30f, 50f);
        Assert.Equal(0f, PlayerPrefs.GetFloat("bestScoreGun1level0"));
        Click("Replay");
        Shoot(10);
        EndOfRound();
        Assert.Equal(LM.roundOverCurrentScoreDisplay.text, PlayerPrefs.GetFloat("bestScoreGun1level0").ToString("0.00"));
        PlayerPrefs.SetFloat("bestScoreGun1level0", 99.99f);
        Click("Replay");
        Shoot(10);
        EndOfRound();
        Assert.Equal("MISSION COMPLETED", LM.levelStatusDisplay.text);
        Assert.Equal(99.99f, PlayerPrefs.GetFloat("bestScoreGun1level0"));
    }

    [Fact]
    public void Magazine_is_refilled_with_the_smaller_of_ammo_left_and_clip_size()
    {
        StartGame();
        PlayerPrefs.SetFloat("bestScoreGun14level0", 99);
        StartRound(16);
        // Gun index 16 holds 6 rounds. After six shots it cannot fire, and only four rounds
        // remain, so the reload fills 4 of 6 rather than 6.
        Assert.Equal("6 / 6", LM.bulletDisplay.text);
        for (int i = 0; i < 6; i++) Click("Fire");
        Assert.Equal("0 / 6", LM.bulletDisplay.text);
        Assert.False(LM.canFire);
        Ready();
        Assert.Equal("4 / 6", LM.bulletDisplay.text);
        Assert.Equal("4", LM.bulletsLeft.text);
    }

    [Fact]
    public void Time_out_ends_the_round_with_the_rest_scoring_nothing()
    {
        StartGame();
        PlayerPrefs.SetFloat("bestScoreGun1level9", 200);
        Brief(0, 11);
        Click("Start");
        // Level 11 gives 6 seconds. After one centre shot the time runs out: Shot1 is listed as a
        // HIT scoring 9.xx, the unfired Shot7 scores 0.00 with no result, and the timer reads 0.
        Assert.Equal("6", LM.timer.text);
        Shoot(1);
        MendTests.FailByTimeOut();
        Assert.Equal("MISSION FAILED", LM.levelStatusDisplay.text);
        Assert.Matches(@"^01\t-\t9\.\d\d\t\t-\t\tHIT$", Text("Shot1"));
        Assert.Equal("07\t-\t0.00\t\t-\t\t", Text("Shot7"));
        Assert.Equal("0", LM.timer.text);

        // The second failure brings the Watch offer, and claiming it restarts the timer at 5. The
        // timer has dropped to 4 by the time the gun is ready.
        Click("Replay");
        MendTests.FailByTimeOut();
        Clicks("Watch");
        Host.Wait(1.1f);
        Click("Claim");
        Assert.Equal("5", LM.timer.text);
        Ready();
        Assert.Equal("4", LM.timer.text);
    }

    [Fact]
    public void Video_is_offered_only_from_the_second_failure_while_one_is_there()
    {
        StartGame();
        PlayerPrefs.SetFloat("bestScoreGun1level24", 100);
        // The first failure shows only the round-over panel. After NoVideo, the second failure
        // offers nothing either.
        StartRound(0, 26);
        MendTests.FailByTimeOut();
        Assert.True(LM.roundOver.activeSelf);
        Click("Replay");
        NoVideo();
        MendTests.FailByTimeOut();
        Assert.True(LM.roundOver.activeSelf);
        Assert.False(LM.videoAdMenu.activeSelf);

        Click("Home");
        // In a new run, the second failure opens the offer with a countdown showing 5. The
        // round-over panel is hidden while the offer is up. The countdown shows 3 a little later,
        // the offer closes once it runs out, and round-over returns.
        Brief(0, 26);
        Click("Start");
        MendTests.FailByTimeOut();
        Assert.False(LM.videoAdMenu.activeSelf);
        Click("Replay");
        Ready();
        for (int i = 0; i < 600 && !LM.videoAdMenu.activeSelf; i++) Host.Frame();
        Assert.Equal("5", LM.videoAdMenu.GetComponent<VideoTimerScript>().videoTimerDisplay.text);
        Host.Wait(2f);
        Assert.False(LM.roundOver.activeSelf);
        Host.Wait(1f);
        Assert.Equal("3", LM.videoAdMenu.GetComponent<VideoTimerScript>().videoTimerDisplay.text);
        Host.Wait(3.5f);
        Assert.False(LM.videoAdMenu.activeSelf);
        Host.Wait(2f);
        Assert.True(LM.roundOver.activeSelf);
    }

    [Fact]
    public void Carousel_locks_at_thirteen_and_twenty_three_and_opens_the_custom_gun()
    {
        StartGame();
        PlayerPrefs.SetFloat("bestScoreGun0level0", 70);
        PlayerPrefs.SetFloat("bestScoreGunHard22level0", 80);
        PlayerPrefs.SetInt("weaponUnlocked15", 1);
        Click("Play");
        // Expected states for carousel indexes 0 to 28 with the seeded prefs: indexes 0–15 open,
        // 16–22 offer a free unlock, 23–27 go pro, and 28 is open. Choose must appear only on open
        // guns.
        string[] expected =
        {
            "open", "open", "open", "open", "open", "open", "open", "open", "open", "open", "open", "open", "open",
            "open", "open", "open", "offer", "offer", "offer", "offer", "offer", "offer", "offer",
            "pro", "pro", "pro", "pro", "pro", "open",
        };
        for (int gun = 0; gun < expected.Length; gun++)
        {
            string screen = Screen();
            string state = screen.Contains("[GoPro]") ? "pro" : screen.Contains("[UnlockForFree]") ? "offer" : "open";
            Assert.Equal((gun, expected[gun]), (Gun, state));
            Assert.Equal(state == "open", screen.Contains("[Choose]"));
            Click("NextGun");
        }
        // Six steps back must land on a GoPro gun, and one more step back on an UnlockForFree gun.
        for (int i = 0; i < 6; i++) Click("Previous");
        Assert.Contains("[GoPro]", Screen());
        Click("Previous");
        Assert.Contains("[UnlockForFree]", Screen());
    }

    [Fact]
    public void Interstitial_comes_every_fifth_round_at_most_once_in_eighty_seconds()
    {
        StartGame();
        StartRound(0);
        Func<int> ads = () => Host.Reports.Count(r => r == "android reklama_Home");
        // The count starts at one after the first round starts. It becomes two at round 5. Round
        // 10 adds none because fewer than 80 seconds have passed since the previous one. The
        // 80-second wait before round 11 lets round 15 make it three.
        Assert.Equal(1, ads());
        for (int round = 1; round <= 15; round++)
        {
            if (round == 11) Host.Wait(80f);
            Ready();
            for (int shot = 0; shot < 10; shot++) Click("Fire");
            EndOfRound();
            Assert.True(LM.roundOver.activeSelf);
            Assert.Equal(round < 5 ? 1 : round < 15 ? 2 : 3, ads());
            Click("Replay");
            NoVideo();
        }
    }

    [Fact]
    public void Achievement_ladders_move_on_at_their_band_edges()
    {
        StartGame();
        var platform = PlayGamesPlatform.Instance;
        Func<string, string> state = id => platform.Achievements.TryGetValue("BASIC_ACHIEVEMENT_" + id, out var a)
            ? (a.IsUnlocked ? "unlocked" : a.CurrentSteps > 0 ? a.CurrentSteps + " steps" : "revealed") : "none";
        // Each row gives a stored pistol-play total and the expected state of the 10, 25 and 50
        // ladders after one more play. For example, stored 25 puts 1 step on the 25 ladder and 25
        // steps on the 50 ladder, and the total is saved as stored plus one.
        foreach (var (stored, p10, p25, p50) in new[] { (10, "1 steps", "10 steps", "none"), (11, "none", "1 steps", "none"), (25, "none", "1 steps", "25 steps"), (26, "none", "none", "1 steps") })
        {
            platform.Achievements.Clear();
            PlayerPrefs.SetInt("totalPistolPlays", stored);
            PlayServicesScript.ReportPistolPlay();
            Assert.Equal((stored, p10, p25, p50), (stored, state("PLAY_PISTOL_10"), state("PLAY_PISTOL_25"), state("PLAY_PISTOL_50")));
            Assert.Equal(stored + 1, PlayerPrefs.GetInt("totalPistolPlays"));
        }
        platform.Achievements.Clear();
        // 999.99 reports nothing. 1000 unlocks the 1000 achievement and reveals the 5000 one.
        // 50000 unlocks the 50000 achievement, and so does 60000 after the list is cleared.
        PlayServicesScript.ReportTotalScore(999.99f);
        Assert.Empty(platform.Achievements);
        PlayServicesScript.ReportTotalScore(1000f);
        Assert.Equal(("unlocked", "revealed"), (state("TOTAL_SCORE_1000"), state("TOTAL_SCORE_5000")));
        PlayServicesScript.ReportTotalScore(50000f);
        Assert.Equal("unlocked", state("TOTAL_SCORE_50000"));
        platform.Achievements.Clear();
        PlayServicesScript.ReportTotalScore(60000f);
        Assert.Equal("unlocked", state("TOTAL_SCORE_50000"));
    }

    [Fact]
    public void Sniper_bolt_burst_fire_and_recoil()
    {
        StartGame();
        StartRound(7);
        // Gun index 7 ignores a second shot fired straight after the first, and fires again after
        // 1.3 seconds.
        Click("Fire");
        Assert.Equal("4", LM.bulletsLeft.text);
        Click("Fire");
        Assert.Equal("4", LM.bulletsLeft.text);
        Host.Wait(1.3f);
        Click("Fire");
        Assert.Equal("3", LM.bulletsLeft.text);

        Click("Home");
        // Gun index 1 offers a Burst toggle, which locks Fire. Holding Fire for half a second
        // leaves 5 rounds. Gun index 10 has no Burst toggle, and its rafal toggle is already on.
        StartRound(1);
        Assert.Contains("[ ] Burst", Screen());
        Click("Burst");
        Assert.Contains("[Fire locked]", Screen());
        Player.Hold("Fire", 0.5f);
        Host.Wait(0.5f);
        Assert.Equal("5", LM.bulletsLeft.text);

        Click("Home");
        StartRound(10);
        Assert.DoesNotContain("Burst", Screen());
        Assert.True(LM.rafalFireToggle.isOn);

        Click("Home");
        StartRound(0);
        // Recoil on gun index 0: the gun must rise more than 0.3 straight after the shot and be
        // back within 0.1 of its height 0.05 seconds later.
        Host.Wait(0.1f);
        float y = LM.gun.transform.position.y;
        Click("Fire");
        Assert.True(LM.gun.transform.position.y > y + 0.3f);
        Host.Wait(0.05f);
        Assert.InRange(LM.gun.transform.position.y, y - 0.1f, y + 0.1f);
    }
}
