/*
 * Drives the game through its menus and rounds with the GameTest helpers and checks behaviours
 * that each test names: hard-mode required scores, per-mode fail counters, video rewards, briefing
 * times, training targets and clouds, the rate prompt and saved sensitivity. Each test seeds
 * PlayerPrefs first, then clicks named controls and runs frames or waits until a state shows
 * before it asserts. FailByTimeOut is shared with RuleTests, which ends its timed rounds the same
 * way.
 */
using System;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The slips mended while following the jobs; each test fails without its mend. The next-level
/// mend is checked by JobTests.After_a_round_replay_next_home_and_back.</summary>
public class MendTests : GameTest
{
    /// <summary>Fails a timed level by letting its time run out, until the round-over panel or the
    /// video offer is up.</summary>
    internal static void FailByTimeOut()
    {
        // Ready comes first so the loop starts with the gun up. The loop then runs until the gun
        // is hidden or the video offer is up, capped at 1500 frames so a round that never ends
        // makes the caller's asserts fail instead of hanging; the one-second wait lets the panel
        // settle.
        Ready();
        for (int i = 0; i < 1500 && LM.gun.activeSelf && !LM.videoAdMenu.activeSelf; i++) Host.Frame();
        Host.Wait(1f);
    }

    [Fact]
    public void Hard_mode_keeps_a_score_already_at_eight_and_a_half_a_bullet()
    {
        StartGame();
        // Seeds hard-mode best scores of 200 for level keys 0 to 5. The three required scores
        // below are checked as whole strings, unit included: 172 for the level-5 briefing, 86 for
        // Level7 and 85 for Level4, all with the gun at carousel index 0.
        for (int i = 0; i < 6; i++) PlayerPrefs.SetFloat("bestScoreGunHard1level" + i, 200);
        Click("Hard");
        Brief(0, 5);
        Assert.Equal("172 pts", Briefing.reqScoreDisplay.text);
        // Escape leaves the briefing for the level list, so the next level button can be clicked.
        Host.PressKey(KeyCode.Escape);
        Click("Level7");
        Assert.Equal("86 pts", Briefing.reqScoreDisplay.text);
        Host.PressKey(KeyCode.Escape);
        Click("Level4");
        Assert.Equal("85 pts", Briefing.reqScoreDisplay.text);
    }

    [Fact]
    public void A_failed_round_counts_toward_the_fail_achievements_of_its_mode()
    {
        StartGame();
        PlayerPrefs.SetFloat("bestScoreGun1level24", 100);
        PlayerPrefs.SetFloat("bestScoreGunHard1level24", 100);
        // Starts the counter at 50 so that one time-out makes it 51, and the 50-fail achievement
        // must then be unlocked.
        PlayerPrefs.SetInt("totalFails", 50);
        StartRound(0, 26);
        FailByTimeOut();
        Assert.Equal(51, PlayerPrefs.GetInt("totalFails"));
        Assert.True(GooglePlayGames.PlayGamesPlatform.Instance.Achievements["BASIC_ACHIEVEMENT_FAIL_50"].IsUnlocked);
        // In hard mode the fail goes to Hard_totalFails, which becomes 1, while totalFails stays
        // at 51, so each mode keeps its own count.
        Click("Home");
        Click("Hard");
        StartRound(0, 26);
        FailByTimeOut();
        Assert.Equal(1, PlayerPrefs.GetInt("Hard_totalFails"));
        Assert.Equal(51, PlayerPrefs.GetInt("totalFails"));
    }

    [Fact]
    public void Bonus_video_after_a_video_unlock_shows_the_bonus_shots()
    {
        StartGame();
        Click("Play");
        while (Gun != 13) Click("NextGun");
        // Unlocks the gun at carousel index 13 through the video offer; the 1.1-second wait is
        // needed before weaponUnlocked13 reads 1.
        Clicks("UnlockForFree", "OfferVideo");
        Host.Wait(1.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("weaponUnlocked13"));
        PlayerPrefs.SetFloat("bestScoreGun0level24", 100);
        Clicks("Choose", "Level26", "Start");
        // Two failures in a row, so that the second one brings the Watch offer. The bonus panel
        // must then be active, with no errors logged.
        FailByTimeOut();
        Click("Replay");
        FailByTimeOut();
        Click("Watch");
        Host.Wait(1.1f);
        Assert.True(LM.afterRewardVideo.activeSelf);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Briefing_promises_the_time_the_round_counts_down_from()
    {
        StartGame();
        // The seeded key numbers (14, and later 2) differ from the carousel indexes briefed (16,
        // and later 21).
        PlayerPrefs.SetFloat("bestScoreGun14level0", 99);
        PlayerPrefs.SetFloat("bestScoreGun14level9", 200);
        Brief(16, 11);
        // The briefing's "10 S" must match the "10" the timer shows as soon as the round starts.
        // The second gun's briefing must promise 16 S.
        Assert.Equal("10 S", Briefing.timeDisplay.text);
        Click("Start");
        Assert.Equal("10", LM.timer.text);
        Click("Home");
        PlayerPrefs.SetFloat("bestScoreGun2level0", 99);
        PlayerPrefs.SetFloat("bestScoreGun2level9", 200);
        Brief(21, 11);
        Assert.Equal("16 S", Briefing.timeDisplay.text);
    }

    [Fact]
    public void A_shot_on_an_arcade_target_lowers_its_hp_and_scores_with_the_combo()
    {
        PlayerPrefs.SetFloat("sensitivity", 4);
        StartGame();
        Clicks("Training", "Choose", "RotatingTargets");
        GameObject target = Host.Objects.First(o => o.activeInHierarchy && o.GetComponent<RotatingTargetScript>() != null);
        // Offset from the precision target's centre to the rotating target, in the form Aim and
        // Shoot take.
        Vector2 at = (Vector2)target.transform.position - (Vector2)LM.precisionTarget.GetComponent<Collider2D>().bounds.center;
        var colours = new System.Collections.Generic.List<Color> { target.GetComponent<SpriteRenderer>().color };
        // colours[0] is the colour before any shot, and one entry is added per shot. The loop
        // stops once the score leaves 0, or after four shots.
        while (LM.scoreDisplay.text == "0" && colours.Count < 5)
        {
            Shoot(1, at.x, at.y);
            colours.Add(target.GetComponent<SpriteRenderer>().color);
        }
        // The colours seen before each hit must be the last hits entries of red, magenta, yellow.
        // For example, a target first seen as magenta turns yellow on shot one while the score
        // stays 0, and shot two scores 2, which is the hit count.
        int hits = colours.Count - 1;
        Assert.Equal(new[] { Color.red, Color.magenta, Color.yellow }.Skip(3 - hits), colours.Take(hits));
        Assert.Equal(hits.ToString(), LM.scoreDisplay.text);
        Assert.Equal("1", LM.comboDisplay.text);
        Assert.Contains(Host.Objects, o => o.name == "HitParticles(Clone)");
        // 0.8 seconds after the scoring hit, the target must be inactive.
        Host.Wait(0.8f);
        Assert.False(target.activeInHierarchy);
    }

    [Fact]
    public void A_shot_on_a_mole_that_is_up_scores_and_takes_it_down()
    {
        StartGame();
        Clicks("Training", "Choose");
        GameObject mole = Host.Objects.First(o => o.name == "Mole2");
        // Aims one unit above Mole2's starting position before the mole round starts. The loop
        // then waits, for up to 6000 frames, until the mole is active and higher than y = -0.65,
        // and only then fires.
        Vector2 up = (Vector2)mole.transform.position + Vector2.up - (Vector2)LM.precisionTarget.GetComponent<Collider2D>().bounds.center;
        Aim(up.x, up.y);
        Click("Moles");
        for (int i = 0; i < 6000 && !(mole.activeSelf && mole.transform.position.y > -0.65f); i++) Host.Frame();
        Click("Fire");
        Assert.Equal("1", LM.scoreDisplay.text);
        Assert.False(mole.activeSelf);
    }

    [Fact]
    public void Training_rounds_go_home_and_start_their_sky_afresh_that_grows_to_every_cloud()
    {
        StartGame();
        // Home from a training round must return to the main menu. The round is then entered
        // again, left with Escape and chosen afresh, so the clouds checked below belong to a
        // restarted sky.
        Clicks("Training", "Choose", "Home");
        Assert.True(LM.mainMenu.activeSelf);
        Clicks("Training", "Choose");
        Host.Wait(1f);
        Host.PressKey(KeyCode.Escape);
        Click("Choose");
        // Takes the active children among the cloud manager's first five. Exactly three must be
        // active at the start, and each of them must have moved in x after one second.
        Transform[] clouds = Enumerable.Range(0, 5).Select(LM.cloudManager.transform.GetChild).Where(c => c.gameObject.activeSelf).ToArray();
        Vector3[] from = clouds.Select(c => c.position).ToArray();
        Host.Wait(1f);
        Assert.Equal(3, clouds.Length);
        Assert.All(Enumerable.Range(0, 3), i => Assert.NotEqual(from[i].x, clouds[i].position.x));
        int most = 0;
        // Runs 9000 frames, which is 150 seconds at 60 frames a second, and keeps the highest
        // count of active clouds. That count must reach 4 or 5.
        for (int i = 0; i < 60 * 150; i++)
        {
            Host.Frame();
            most = Math.Max(most, Enumerable.Range(0, 5).Count(c => LM.cloudManager.transform.GetChild(c).gameObject.activeSelf));
        }
        Assert.InRange(most, 4, 5);
    }

    [Fact]
    public void An_unanswered_rate_prompt_waits_for_three_more_starts()
    {
        StartGame();
        // The fourth start shows RateUs, which is left unanswered. The fifth start must not show
        // it, and totalStarts must read 1 by then.
        Restart();
        Restart();
        Restart();
        Assert.Contains("== RateUs", Screen());
        Restart();
        Assert.DoesNotContain("RateUs", Screen());
        Assert.Equal(1, PlayerPrefs.GetInt("totalStarts"));
    }

    [Fact]
    public void Back_out_of_a_timed_round_stops_its_countdown()
    {
        StartGame();
        // Seeded so that level 11 can be chosen with gun 0. After Escape to the level list, a
        // ten-second wait must record no fail and no report ending in FAILED.
        PlayerPrefs.SetFloat("bestScoreGun1level9", 500);
        StartRound(0, 11);
        Host.PressKey(KeyCode.Escape);
        Assert.True(LM.selectPrecisionLevels.activeSelf);
        Host.Wait(10f);
        Assert.Equal(0, PlayerPrefs.GetInt("totalFails"));
        Assert.DoesNotContain(Host.Reports, r => r.EndsWith("FAILED"));
    }

    [Fact]
    public void Saved_sensitivity_steers_a_training_round_after_a_restart_but_not_a_level_round()
    {
        StartGame();
        Click("Settings");
        // The sensitivity is saved through Settings and survives the restart. A full-right stick
        // for 0.5 seconds must then move the gun 3/4 × 0.5 = 0.375 units, within 0.01, while a
        // level round's slider still reads 1.
        Player.Set("Sensitivity", 3f);
        Click("Ok");
        Restart();
        Clicks("Training", "Choose");
        Ready();
        float x = LM.gun.transform.position.x;
        Player.Stick(1, 0);
        Host.Wait(0.5f);
        Player.Stick(0, 0);
        Assert.Equal(3f / 4 * 0.5f, LM.gun.transform.position.x - x, 0.01f);
        Click("Home");
        StartRound(0);
        Assert.Equal(1f, LM.sensitivitySlider.value);
    }

    [Fact]
    public void A_lane_target_still_out_when_its_turn_returns_comes_back_whole()
    {
        StartGame();
        Clicks("Training", "Choose");
        // Aims at the world point (0, 1.2) before the lane round starts. The test then picks the
        // first active lane target that is not yellow and fires once the target has passed the
        // barrel's x, which must change its colour.
        Vector2 lane = new Vector2(0, 1.2f) - (Vector2)LM.precisionTarget.GetComponent<Collider2D>().bounds.center;
        Aim(lane.x, lane.y);
        Click("LinearTargets");
        GameObject target = null;
        while (target == null) { Host.Frame(); target = Host.Objects.FirstOrDefault(o => o.activeSelf && o.GetComponent<LinearTarget>() != null && !o.GetComponent<SpriteRenderer>().color.Equals(Color.yellow)); }
        while (target.transform.position.x < LM.gunScript.gunBarrel.transform.position.x) Host.Frame();
        Color whole = target.GetComponent<SpriteRenderer>().color;
        Click("Fire");
        Assert.False(target.GetComponent<SpriteRenderer>().color.Equals(whole));
        while (target.transform.position.x > -3f) Host.Frame();
        Color c = target.GetComponent<SpriteRenderer>().color;
        Assert.Equal(c.Equals(Color.yellow) ? 3f : c.Equals(Color.magenta) ? 2f : 1.5f, target.transform.localScale.x);
    }

    [Fact]
    public void Rotating_targets_are_counted_once_each_while_they_are_out()
    {
        PlayerPrefs.SetFloat("sensitivity", 4);
        StartGame();
        Clicks("Training", "Choose", "RotatingTargets");
        float start = Time.timeSinceLevelLoad;
        RotatingTargetManager manager = LM.GetComponent<RotatingTargetManager>();
        GameObject target = Host.Objects.First(o => o.activeInHierarchy && o.GetComponent<RotatingTargetScript>() != null);
        // Reads the private field randomTimeBeforeDeactivation through reflection. That value is
        // counted from the time the round was entered, so the shot at 0.3 seconds before it lands
        // close to the target's deactivation.
        float life = (float)typeof(RotatingTargetScript).GetField("randomTimeBeforeDeactivation", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(target.GetComponent<RotatingTargetScript>());
        Vector2 at = (Vector2)target.transform.position - (Vector2)LM.precisionTarget.GetComponent<Collider2D>().bounds.center;
        while (!target.GetComponent<SpriteRenderer>().color.Equals(Color.yellow)) Shoot(1, at.x, at.y);
        Aim(at.x, at.y);
        while (Time.timeSinceLevelLoad < start + life - 0.3f) Host.Frame();
        Click("Fire");
        Host.Wait(1f);
        // A second after the shot, the manager's activeTargets must equal the number of its
        // targets that are active.
        Assert.Equal(manager.targets.Count(t => t.activeSelf), manager.activeTargets);

        Host.Wait(290f);
        int most = 0;
        // After 290 more seconds, the highest number of targets active at once over 600 frames
        // must be between 2 and 4.
        for (int i = 0; i < 600; i++) { Host.Frame(); most = Math.Max(most, manager.targets.Count(t => t.activeSelf)); }
        Assert.InRange(most, 2, 4);
    }
}
