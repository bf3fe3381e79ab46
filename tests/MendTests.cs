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
        Ready();
        for (int i = 0; i < 1500 && LM.gun.activeSelf && !LM.videoAdMenu.activeSelf; i++) Host.Frame();
        Host.Wait(1f);
    }

    [Fact]
    public void Hard_mode_keeps_a_score_already_at_eight_and_a_half_a_bullet()
    {
        StartGame();
        for (int i = 0; i < 6; i++) PlayerPrefs.SetFloat("bestScoreGunHard1level" + i, 200);
        Click("Hard");
        Brief(0, 5);
        Assert.Equal("172 pts", Briefing.reqScoreDisplay.text);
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
        PlayerPrefs.SetInt("totalFails", 50);
        StartRound(0, 26);
        FailByTimeOut();
        Assert.Equal(51, PlayerPrefs.GetInt("totalFails"));
        Assert.True(GooglePlayGames.PlayGamesPlatform.Instance.Achievements["BASIC_ACHIEVEMENT_FAIL_50"].IsUnlocked);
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
        Clicks("UnlockForFree", "OfferVideo");
        Host.Wait(1.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("weaponUnlocked13"));
        PlayerPrefs.SetFloat("bestScoreGun0level24", 100);
        Clicks("Choose", "Level26", "Start");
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
        PlayerPrefs.SetFloat("bestScoreGun14level0", 99);
        PlayerPrefs.SetFloat("bestScoreGun14level9", 200);
        Brief(16, 11);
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
        StartGame();
        Click("Training");
        Click("Choose");
        GameObject target = JobTests.ArcadeTarget("Linear", typeof(LinearTarget));
        target.SetActive(true);
        int shots = 0;
        while (target.activeSelf && shots < 5)
        {
            Aim(1.5f, 0);
            target.transform.position = LM.gunScript.gunBarrel.transform.position;
            Click("Fire");
            shots++;
        }
        Assert.False(target.activeSelf);
        Assert.Equal(shots.ToString(), LM.scoreDisplay.text);
        Assert.Equal("1", LM.comboDisplay.text);
        Assert.Contains(Host.Objects, o => o.name == "HitParticles(Clone)");
    }
}
