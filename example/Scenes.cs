/*
 * Builds scene 0 and scene 1 as object trees in code and registers the two builders with Host
 * under those indices. Make, Ui, Label, Btn and Tgl create GameObjects with given components,
 * parent and active state. Btn and Tgl also attach the listeners that link UI to script methods.
 * Range fills the fields of a single LevelManagerScript (lm) and a single UIScript (ui), which
 * many button closures capture. Children are created in the order the scripts index them, so
 * moving a line that creates a child can shift an index a script reads.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using StandIn;

/// <summary>
/// Builds the game's two scenes in code, as its scene files would hold them (the scene files themselves are
/// not part of the scripts): scene 0 is the loader, scene 1 the range with its menus. Every field the scripts
/// read is set and children sit at the indices the scripts use. Art and sound are blank placeholders.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Register has to run before Host.LoadScene, as Program does; the builders run only when their
    /// scene is loaded.
    /// </summary>
    public static void Register()
    {
        Host.RegisterScene(0, Loader);
        Host.RegisterScene(1, Range);
    }

    /// <summary>
    /// SetParent with worldPositionStays false keeps the new object's local transform. The active
    /// state is applied last, after parenting.
    /// </summary>
    static GameObject Make(string name, Transform parent, bool active, params Type[] types)
    {
        var go = new GameObject(name, types);
        if (parent != null) go.transform.SetParent(parent, false);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// RectTransform is placed first in the component list: Ui("X", p, true, typeof(Image)) creates
    /// RectTransform, then Image.
    /// </summary>
    static GameObject Ui(string name, Transform parent, bool active = true, params Type[] types)
    {
        var all = new Type[types.Length + 1];
        all[0] = typeof(RectTransform);
        types.CopyTo(all, 1);
        return Make(name, parent, active, all);
    }

    static Text Label(string name, Transform parent, string text = "")
    {
        // Labels are always created active; callers hide them afterwards where needed, as with the
        // Shot labels.
        Text t = Ui(name, parent, true, typeof(Text)).GetComponent<Text>();
        t.text = text;
        return t;
    }

    /// <summary>
    /// Listeners are added in the order given; for Play that is SetTrainingMode, SelectGameMode,
    /// CheckIfVideoAvailable, then hiding the menu.
    /// </summary>
    static GameObject Btn(string name, Transform parent, params UnityAction[] calls)
    {
        GameObject go = Ui(name, parent, true, typeof(Image), typeof(Button));
        foreach (UnityAction call in calls) go.GetComponent<Button>().onClick.AddListener(call);
        return go;
    }

    static Toggle Tgl(string name, Transform parent, bool on, UnityAction call)
    {
        // isOn is set before the listener is attached, so the starting value cannot reach the
        // script method.
        Toggle t = Ui(name, parent, true, typeof(Toggle)).GetComponent<Toggle>();
        t.isOn = on;
        // The new value is dropped, because the script methods wired here take no argument.
        t.onValueChanged.AddListener(_ => call());
        return t;
    }

    /// <summary>
    /// The clip is mono at 44100 Hz with seconds × 44100 samples, truncated: 0.1 s gives 4410
    /// samples.
    /// </summary>
    static AudioClip Clip(string name, float seconds) { return AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false); }
    static Sprite Art(string name) { return new Sprite { name = name }; }
    static Sprite[] Arts(string name, int count)
    {
        var arts = new Sprite[count];
        // Names are numbered from 0: Arts("Cloud", 3) gives Cloud0, Cloud1 and Cloud2.
        for (int i = 0; i < count; i++) arts[i] = Art(name + i);
        return arts;
    }

    /// <summary>An arcade target: a sprite with a circle collider at x, y in the world, and its script.</summary>
    static GameObject Target(string name, Transform parent, float x, float y, float radius, Type script)
    {
        // Targets start inactive. Their position is set in world space after parenting, so the
        // parent's position does not offset them.
        GameObject target = Make(name, parent, false, typeof(SpriteRenderer), typeof(CircleCollider2D), script);
        target.transform.position = new Vector3(x, y, 0);
        target.GetComponent<CircleCollider2D>().radius = radius;
        return target;
    }

    static IEnumerator ShowAfter(GameObject panel, float seconds)
    {
        // Used at 497 to show the round-over panel after a delay.
        yield return new WaitForSeconds(seconds);
        panel.SetActive(true);
    }

    static void Loader()
    {
        // The loader's GameModeSelection is active itself but sits under an inactive root, so it
        // is inactive in the hierarchy; the loader holds a reference to it.
        GameObject prefabs = Make("Prefabs", null, false);
        GameObject selection = Make("GameModeSelection", prefabs.transform, true, typeof(GameModeSelection), typeof(AudioSource));
        selection.GetComponent<GameModeSelection>().aclip = Clip("ButtonClick", 0.1f);
        Make("Loader", null, true, typeof(LevelAsyncLoading)).GetComponent<LevelAsyncLoading>().GameModeSelectionObject = selection;
    }

    /// <summary>The carousel's guns in carousel order: class (1 pistol, 2 rifle, 3 sniper), clip size,
    /// burst, burst only. They follow the descriptions in UIScript; the last is the custom gun.</summary>
    static readonly (int kind, int clip, bool rafal, bool onlyRafal)[] guns =
    {
        (1, 12, false, false), (2, 30, true, false), (3, 20, false, false), (1, 12, false, false), (2, 30, true, false),
        (1, 9, false, false), (2, 30, true, false), (3, 5, false, false), (2, 30, true, false), (1, 9, false, false),
        (2, 30, true, true), (3, 5, false, false), (2, 30, true, false), (1, 15, false, false), (2, 30, false, false),
        (2, 100, true, true), (1, 6, false, false), (1, 20, true, false), (1, 7, false, false), (2, 25, true, false),
        (2, 30, true, false), (3, 4, false, false), (1, 9, true, false), (1, 8, false, false), (1, 20, true, false),
        (2, 30, true, false), (1, 15, false, false), (2, 30, true, true), (1, 10, false, false),
    };

    /// <summary>UIScript's carousel index to LevelManagerScript's weapon index.</summary>
    public static readonly int[] weaponOrder = { 1, 3, 5, 6, 7, 8, 9, 10, 11, 12, 13, 18, 21, 0, 22, 20, 14, 19, 16, 4, 17, 2, 15, 23, 24, 25, 26, 27, 28 };

    static string GunName(int carouselIndex)
    {
        // The last carousel entry is named Custom whatever its class. Numbers are carousel index
        // plus one: index 0 is Pistol1, index 28 is Custom29.
        string kind = carouselIndex == guns.Length - 1 ? "Custom" : guns[carouselIndex].kind == 1 ? "Pistol" : guns[carouselIndex].kind == 2 ? "Rifle" : "Sniper";
        return kind + (carouselIndex + 1);
    }

    static void Range()
    {
        // Grey and dark are reused below as UIScript's locked-button and locked-text colours.
        Color grey = new Color(0.5f, 0.5f, 0.5f), dark = new Color(0.2f, 0.2f, 0.2f);

        // The manager object carries several scripts, so later GetComponent calls on it return the
        // PlayServicesScript and RotatingTargetManager used below.
        GameObject manager = Make("LevelManager", null, true, typeof(LevelManagerScript), typeof(AudioSource), typeof(PlayServicesScript), typeof(PlayServicesHard), typeof(RotatingTargetManager));
        LevelManagerScript lm = manager.GetComponent<LevelManagerScript>();
        lm.levels = new PrecisionLevel[0];

        GameObject mainCamera = Make("Main Camera", null, true, typeof(Camera));
        mainCamera.tag = "MainCamera";
        mainCamera.transform.position = new Vector3(0, 0, -10);
        mainCamera.GetComponent<Camera>().orthographicSize = 2f;
        // This one camera becomes every gun's zoomCamera at 359.
        lm.precisionCamera = Make("PrecisionCamera", null, true, typeof(Camera)).GetComponent<Camera>();

        // Prefabs live under an inactive root, as in the scene.
        Transform prefabs = Make("Prefabs", null, false).transform;
        // Prefabs are active themselves, but inactive in the hierarchy under the inactive root.
        lm.bulletMark = Make("BulletMark", prefabs, true, typeof(SpriteRenderer));
        lm.particles = Make("HitParticles", prefabs, true, typeof(ParticleSystem));
        lm.tumbleWeed = Make("TumbleWeed", prefabs, true, typeof(SpriteRenderer));
        lm.bulletShells = new[] { Make("PistolShell", prefabs, true, typeof(SpriteRenderer), typeof(Rigidbody2D)), Make("RifleShell", prefabs, true, typeof(SpriteRenderer), typeof(Rigidbody2D)) };
        // weaponOrder holds each of 0 to 28 exactly once, so all 29 slots are filled. Guns are
        // built in carousel order but stored at weaponOrder[i]: carousel 0 (Pistol1) goes to
        // weapons[1], and carousel 13 goes to weapons[0].
        lm.weapons = new GameObject[guns.Length];
        for (int i = 0; i < guns.Length; i++)
        {
            var spec = guns[i];
            GameObject gun = Make(GunName(i), prefabs, true, typeof(SpriteRenderer), typeof(AudioSource), typeof(GunScript));
            // Snipers and pistols get tags; rifles stay Untagged.
            gun.tag = spec.kind == 3 ? "Sniper" : spec.kind == 1 ? "PrecisionGun" : "Untagged";
            gun.transform.position = new Vector3(0, -1.8f, 0);
            GunScript g = gun.GetComponent<GunScript>();
            g.gunBarrel = Make("Barrel", gun.transform, true);
            // The gun sits at y -1.8 and its barrel 1.8 above it locally, which puts the barrel at
            // the world origin while the gun is unrotated and unscaled; Show's aim offsets are
            // measured from there.
            g.gunBarrel.transform.localPosition = new Vector3(0, 1.8f, 0);
            g.gunFlash = Make("Flash", gun.transform, true, typeof(SpriteRenderer));
            g.gunFlash.transform.localPosition = new Vector3(0, 1.85f, 0);
            g.shellEjectPos = Make("ShellExit", gun.transform, true).transform;
            g.shellEjectPos.localPosition = new Vector3(0.2f, 1.2f, 0);
            g.zoomCamera = lm.precisionCamera;
            g.clipSize = spec.clip;
            g.rafal = spec.rafal;
            g.onlyRafal = spec.onlyRafal;
            g.fireRate = 0.1f;
            // Recoil scales by class: sniper 0.5, rifle 1, pistol 1.5.
            g.recoilMultiplier = spec.kind == 3 ? 0.5f : spec.kind == 2 ? 1f : 1.5f;
            g.reloadSounds = new[] { Clip("MagOut", 0.3f), Clip("MagIn", 0.3f) };
            g.gunReload = Clip("Reload", 0.5f);
            g.gunShot = Clip("Shot", 0.2f);
            g.noAmmo = Clip("NoAmmo", 0.1f);
            g.yHidePos = -4.5f;
            g.hideSpeed = 2f;
            lm.weapons[weaponOrder[i]] = gun;
        }

        // Show reads this object's Collider2D bounds for the aim line.
        GameObject target = Make("PrecisionTarget", null, false, typeof(SpriteRenderer), typeof(CircleCollider2D), typeof(PrecisionTargetScript));
        Make("Rings", target.transform, true, typeof(SpriteRenderer));
        Make("Centre", target.transform, true, typeof(SpriteRenderer));
        lm.precisionTarget = target;

        // The name "Canvas" and the null parent are exactly what Show looks for.
        GameObject canvas = Ui("Canvas", null, true, typeof(UIScript), typeof(AudioSource));
        UIScript ui = canvas.GetComponent<UIScript>();
        Transform c = canvas.transform;
        lm.sceneImage = Ui("SceneImage", c, false, typeof(Image));

        // The round's UI; its animation shows the round-over panel once the gun is away.
        GameObject gameUI = Ui("GameUI", c, false, typeof(Animator), typeof(AudioSource));
        lm.gameUI = gameUI;
        Transform gu = gameUI.transform;
        // The five clouds are created inactive under Clouds; Show lists only the active ones.
        GameObject clouds = Ui("Clouds", gu, true, typeof(CloudManagerScript));
        CloudManagerScript cm = clouds.GetComponent<CloudManagerScript>();
        cm.bridgeColor = Color.white;
        cm.roadColor = grey;
        cm.desertColor = new Color(1f, 0.9f, 0.8f);
        cm.cloudSprites = Arts("Cloud", 3);
        cm.leftPosition = Ui("CloudsLeft", gu).transform;
        // The left cloud anchor is at x -6 and the right one at x 6, at slightly different
        // heights.
        cm.leftPosition.position = new Vector3(-6f, 1.2f, 0);
        cm.rightPosition = Ui("CloudsRight", gu).transform;
        cm.rightPosition.position = new Vector3(6f, 1.6f, 0);
        for (int i = 0; i < 5; i++) Ui("Cloud" + (i + 1), clouds.transform, false, typeof(SpriteRenderer), typeof(CloudsScript));
        lm.cloudManager = clouds;

        lm.gameModeDisplay = Ui("GameMode", gu);
        Label("Mode", lm.gameModeDisplay.transform);
        // Required carries its own Text and has the Points label as a child; Walk prints the
        // first, then recurses to the second.
        GameObject reqScore = Ui("Required", gu, true, typeof(Text));
        lm.reqScore = reqScore;
        lm.comboDisplay = Label("Points", reqScore.transform);
        lm.levelNameDisplay = Label("LevelName", gu);
        lm.scoreDisplay = Label("Hit", gu);
        lm.bulletsLeft = Label("BulletsLeft", gu);
        lm.bulletDisplay = Label("Magazine", gu);
        lm.timerHolder = Ui("TimerHolder", gu, false);
        lm.timer = Ui("Timer", lm.timerHolder.transform, true, typeof(Text), typeof(AudioSource)).GetComponent<Text>();
        lm.breathBar = Ui("BreathBar", gu, false);
        Ui("Breath", lm.breathBar.transform, true, typeof(Animator));
        lm.targetPreview = Ui("TargetPreview", gu, false);
        lm.starParticles = Ui("Stars", gu, false);
        lm.touchPad = Ui("Stick", gu, false);
        // Fire has both an onClick and an EventTrigger. A click runs StartRafal, FireBullet and
        // StopRafal; a hold runs only StartRafal and StopRafal, with the wait between them.
        GameObject fire = Btn("Fire", gu, lm.FireBullet);
        fire.AddComponent<EventTrigger>();
        fire.GetComponent<EventTrigger>().pointerDown.AddListener(lm.StartRafal);
        fire.GetComponent<EventTrigger>().pointerUp.AddListener(lm.StopRafal);
        lm.fireButton = fire.GetComponent<Button>();
        lm.reloadButton = Btn("Reload", gu, lm.ReloadWeapon).GetComponent<Button>();
        lm.rafalFireToggle = Tgl("Burst", gu, false, lm.EnableRafal);
        lm.vibrationToggle = Tgl("Vibrate", gu, true, lm.VibrationOnOff);
        lm.flashToggle = Tgl("Flash", gu, false, lm.FlashOnOff);
        Btn("Pause", gu, lm.ShowSettingsMenu);
        Btn("Home", gu, lm.Home);
        // After showing the distances, this button hides itself.
        lm.distancesButton = Btn("Distances", gu, lm.ShowTrainingDistances, () => lm.distancesButton.SetActive(false));
        lm.trainingDistances = Ui("TrainingDistances", gu, false, typeof(Animator));
        lm.trainingModeDistanceButtons = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            // Copying i gives each closure its own index; capturing the loop variable would leave
            // every button seeing 5.
            int id = i;
            // Each distance button first computes its distance, then hides the list.
            lm.trainingModeDistanceButtons[i] = Btn("Distance" + i, lm.trainingDistances.transform, () => lm.TrainingModeDistanceCalculation(id), lm.HideTrainingDistances);
            Label("Meters", lm.trainingModeDistanceButtons[i].transform, "0");
        }
        lm.trainingMovingToggle = Tgl("MovingTarget", gu, false, lm.TrainingModeMovingTargetToggle);

        // The arcade spawners, their targets and their buttons hang under the moving-target toggle, which a
        // training round alone shows. The targets stay clear of the precision target wherever it stands or
        // sweeps: the lane above it, the rotating targets below it, the moles to its sides.
        Transform arcade = lm.trainingMovingToggle.transform;
        GameObject lane = Make("Lane", arcade, true, typeof(LinearTargetControl));
        lane.transform.position = new Vector3(-3.3f, 1.2f, 0);
        // The lane runs from x -3.3 to 3.3 at y 1.2, and its targets start at the lane's left end.
        Make("LaneEnd", lane.transform, true).transform.position = new Vector3(3.3f, 1.2f, 0);
        LinearTargetControl linear = lane.GetComponent<LinearTargetControl>();
        linear.targets = new GameObject[3];
        for (int i = 0; i < 3; i++) linear.targets[i] = Target("Linear" + (i + 1), lane.transform, -3.3f, 1.2f, 0.12f, typeof(LinearTarget));
        linear.targetMoveSpeed = 1;
        RotatingTargetManager rotating = manager.GetComponent<RotatingTargetManager>();
        rotating.targets = new GameObject[4];
        rotating.maxTargets = 4;
        for (int i = 0; i < 4; i++)
        {
            // Pivots start inactive, each with an already active target child, so a target shows
            // as soon as its pivot is activated. Pivots sit at x -1.2, -0.4, 0.4 and 1.2.
            rotating.targets[i] = Make("Pivot" + (i + 1), arcade, false, typeof(Animator));
            rotating.targets[i].transform.position = new Vector3(-1.2f + 0.8f * i, -1.1f, 0);
            Target("Rotating" + (i + 1), rotating.targets[i].transform, -1.2f + 0.8f * i, -1.1f, 0.15f, typeof(RotatingTargetScript)).SetActive(true);
        }
        GameObject holes = Make("MoleHoles", arcade, true, typeof(MoleManager));
        MoleManager moles = holes.GetComponent<MoleManager>();
        moles.moles = new GameObject[4];
        // The four moles sit in pairs at both edges, at y -1.6.
        for (int i = 0; i < 4; i++) moles.moles[i] = Target("Mole" + (i + 1), holes.transform, new[] { -3.1f, -2.4f, 2.4f, 3.1f }[i], -1.6f, 0.25f, typeof(MoleScript));
        (moles.minMoles, moles.maxMoles, moles.minMoleWaitTime, moles.maxMoleWaitTime, moles.moveSpeed, moles.minSpawnTime, moles.maxSpawnTime) = (1, 3, 2f, 4f, 2f, 1f, 3f);
        // These spawn buttons hang under the toggle, so they appear nested beneath MovingTarget in
        // Show's output.
        Btn("LinearTargets", arcade, linear.SpawnTargets);
        Btn("RotatingTargets", arcade, rotating.GenerateTargets);
        Btn("Moles", arcade, moles.GenerateMoles);

        GameObject roundOver = Ui("RoundOver", gu, false, typeof(Image));
        Transform ro = roundOver.transform;
        lm.roundOver = roundOver;
        lm.roundOverLevelName = Label("Level", ro);
        lm.levelStatusDisplay = Label("Status", ro);
        lm.roundOverCurrentScoreDisplay = Label("Score", ro);
        lm.roundOverReqScoreDisplay = Label("Required", ro);
        lm.scoreHolder = Ui("Shots", ro);
        // Forty shot labels are created hidden.
        for (int i = 0; i < 40; i++) Label("Shot" + (i + 1), lm.scoreHolder.transform).gameObject.SetActive(false);
        Btn("Replay", ro, lm.Replay);
        lm.nextButton = Btn("Next", ro, lm.PlayNextPrecisionLevel);
        Btn("Menu", ro, lm.PrecisionHome);

        GameObject videoAd = Ui("VideoOffer", gu, false, typeof(Image), typeof(VideoTimerScript));
        lm.videoAdMenu = videoAd;
        Label("Offer", videoAd.transform, "WATCH A VIDEO FOR 2 BONUS SHOTS");
        lm.bonusTimeText1 = Label("BonusTime", videoAd.transform, "+5 S").gameObject;
        VideoTimerScript vt = videoAd.GetComponent<VideoTimerScript>();
        vt.videoTimerDisplay = Label("SkipIn", videoAd.transform);
        vt.videoTimerFill = Ui("SkipBar", videoAd.transform, true, typeof(Image)).GetComponent<Image>();
        // Watch hides its panel before calling ShowVideoAd.
        Btn("Watch", videoAd.transform, () => videoAd.SetActive(false), lm.ShowVideoAd);
        Btn("Skip", videoAd.transform, lm.SkipWatchingVideo);
        GameObject afterVideo = Ui("BonusShots", gu, false, typeof(Image));
        lm.afterRewardVideo = afterVideo;
        Label("Bonus", afterVideo.transform, "2 BONUS SHOTS");
        lm.bonusTimeText = Label("BonusTime", afterVideo.transform, "+5 S").gameObject;
        Btn("Claim", afterVideo.transform, lm.ClaimBonusAfterVideo);

        Animator roundAnim = gameUI.GetComponent<Animator>();
        // The round animator maps the EndRoundAnim clip to a factory that starts ShowAfter, which
        // shows roundOver 1.6 seconds later.
        roundAnim.clips["EndRoundAnim"] = () => ShowAfter(roundOver, 1.6f);

        // Main menu.
        GameObject main = Ui("MainMenu", c);
        Transform mm = main.transform;
        lm.mainMenu = main;
        lm.UserImg = Ui("UserPicture", mm, true, typeof(RawImage));
        lm.UserName = Label("UserName", mm);
        lm.LogInButton = Btn("LogIn", mm, lm.LogIn);
        lm.LogOutButton = Btn("LogOut", mm, lm.LogOut);
        // Play and Training differ only in the training flag and the mode index they pass.
        Btn("Play", mm, () => lm.SetTrainingMode(false), () => lm.SelectGameMode(0), ui.CheckIfVideoAvailable, () => main.SetActive(false));
        Btn("Training", mm, () => lm.SetTrainingMode(true), () => lm.SelectGameMode(1), ui.CheckIfVideoAvailable, () => main.SetActive(false));
        GameObject normal = Ui("NormalMode", mm, true, typeof(Image));
        Label("NormalLabel", normal.transform, "NORMAL");
        Btn("Normal", normal.transform, ui.SetNormalMode);
        GameObject hard = Ui("HardMode", mm, true, typeof(Image));
        Label("HardLabel", hard.transform, "HARD");
        Btn("Hard", hard.transform, ui.SetHardMode);
        Btn("Settings", mm, lm.ShowSettingsMenu);
        Btn("Leaderboard", mm, manager.GetComponent<PlayServicesScript>().ShowLeaderboard);
        Btn("Achievements", mm, manager.GetComponent<PlayServicesScript>().ShowAchievements);
        Btn("Info", mm, () => lm.infoMenu.SetActive(true));
        Btn("MoreApps", mm, lm.ShowMoreApps);

        // Weapon carousel.
        GameObject choose = Ui("ChooseWeapon", c);
        Transform cw = choose.transform;
        lm.chooseWeaponMenu = choose;
        ui.prevButton = Btn("Previous", cw, ui.PreviousWeapon);
        ui.nextButton = Btn("NextGun", cw, ui.NextWeapon);
        ui.weaponNameDisplay = Label("Description", cw);
        ui.unlockForFree = Btn("UnlockForFree", cw, ui.ShowOffers);
        ui.goPro = Btn("GoPro", cw, ui.GoPRO);
        ui.weapons = new GameObject[guns.Length];
        for (int i = 0; i < guns.Length; i++)
        {
            // The weapon index and gun class are copied per iteration for the closures. Choose
            // sets the gun level scale by class, then selects the weapon by manager index.
            int id = weaponOrder[i], kind = guns[i].kind;
            ui.weapons[i] = Ui(GunName(i), cw, true, typeof(Image));
            // Only the last carousel entry gets the "lock" tag.
            if (i == guns.Length - 1) ui.weapons[i].tag = "lock";
            Btn("Choose", ui.weapons[i].transform, () => lm.GetGunLevelScale(kind), () => lm.SelectWeapon(id));
        }

        // Level list: each level's button holds its name, distance, best score and, at child 3, its lock.
        GameObject levelsMenu = Ui("LevelList", c, false);
        lm.selectPrecisionLevels = levelsMenu;
        Transform content = Ui("Levels", levelsMenu.transform).transform;
        lm.distanceDisplays = new Text[50];
        lm.bestScoreDisplay = new Text[50];
        for (int i = 0; i < 50; i++)
        {
            int id = i;
            // The list is hidden before the level is selected.
            Transform level = Btn("Level" + (i + 1), content, () => levelsMenu.SetActive(false), () => lm.SelectPrecisionLevel(id)).transform;
            Label("Name", level, "Level " + (i + 1));
            lm.distanceDisplays[i] = Label("Distance", level);
            lm.bestScoreDisplay[i] = Label("Best", level);
            // Only the first level starts without an active lock.
            Ui("Lock", level, i > 0, typeof(Image));
        }

        // Level briefing.
        GameObject briefing = Ui("Briefing", c, false, typeof(NotificationMenuScript));
        lm.notificationMenu = briefing;
        NotificationMenuScript nm = briefing.GetComponent<NotificationMenuScript>();
        Transform b = briefing.transform;
        nm.levelID = Label("Level", b);
        nm.weaponName = Label("Weapon", b);
        nm.ammoDisplay = Label("Ammo", b);
        nm.distanceDisplay = Label("Distance", b);
        nm.reqScoreDisplay = Label("Required", b);
        nm.timeDisplay = Label("Time", b);
        nm.defaultColor = Color.white;
        Btn("Start", b, lm.PassLevelNotification);

        // Settings: child 8 is the close button, its label at its child 0.
        GameObject settings = Ui("SettingsMenu", c, false);
        lm.settingsMenu = settings;
        Transform s = settings.transform;
        // Creation order fixes the children: Title 0, Music 1, Effects 2, Vibration 3, FlashLight
        // 4, Sensitivity 5, SensitivityLabel 6, PrivacyPolicy 7, Ok 8.
        Label("Title", s, "SETTINGS");
        lm.musicToggle = Tgl("Music", s, true, lm.ChangeMusicStatus);
        lm.effectsToggle = Tgl("Effects", s, true, lm.ChangeEffectStatus);
        lm.settingsVtoggle = Tgl("Vibration", s, true, lm.VibrationOnOffSettings);
        lm.settingsFtoggle = Tgl("FlashLight", s, false, lm.FlashOnOffSettings);
        lm.sensitivitySlider = Ui("Sensitivity", s, true, typeof(Slider)).GetComponent<Slider>();
        // Range is set before the value, and the listener is added after it, so the starting value
        // of 1 does not call ChangeSensitivity.
        lm.sensitivitySlider.minValue = 0.5f;
        lm.sensitivitySlider.maxValue = 4f;
        lm.sensitivitySlider.value = 1f;
        lm.sensitivitySlider.onValueChanged.AddListener(_ => lm.ChangeSensitivity());
        Label("SensitivityLabel", s, "AIM SENSITIVITY");
        Btn("PrivacyPolicy", s, lm.OpenPrivaciPolicy);
        // OK closes the menu through the manager, then hides the panel.
        Label("OkLabel", Btn("Ok", s, lm.CloseSettingsMenu, () => settings.SetActive(false)).transform, "OK");

        GameObject info = Ui("InfoMenu", c, false, typeof(HideBannerScript));
        lm.infoMenu = info;
        Label("About", info.transform, "SHOOTING RANGE: PICK A GUN, HIT THE CENTRE");
        Btn("MoreGames", info.transform, lm.MoreGames);
        GameObject more = Ui("MoreAppsMenu", c, false, typeof(HideBannerScript));
        lm.moreApps = more;
        Btn("MoreGamesStore", more.transform, lm.MoreGames);
        GameObject exit = Ui("Exit", c, false, typeof(HideBannerScript));
        lm.exitMenu = exit;
        Label("Question", exit.transform, "QUIT THE GAME?");
        Btn("Yes", exit.transform, lm.QuitApp);
        Btn("No", exit.transform, lm.BackButton);
        Btn("Restart", exit.transform, lm.RESETLEVEL);

        GameObject rate = Ui("RateUs", c, false);
        lm.rateMenu = rate;
        Label("Question", rate.transform, "ENJOYING THE GAME? RATE IT");
        Btn("Rate", rate.transform, ui.Rate, () => rate.SetActive(false));
        Btn("Later", rate.transform, ui.RateLater);
        Btn("Never", rate.transform, ui.DontRate);

        GameObject offers = Ui("FreeOffers", c, false);
        // The level manager and UIScript share the same offers panel.
        lm.freeOffersMenu = ui.freeOffers = offers;
        ui.offerVideo = Btn("OfferVideo", offers.transform, ui.ShowVideoAd);
        // Each social offer runs its action, then Unlock.
        ui.offerLike = Btn("OfferLike", offers.transform, ui.LikeUs, ui.Unlock);
        ui.offerShare = Btn("OfferShare", offers.transform, ui.ShareThisApp, ui.Unlock);
        ui.offerRate = Btn("OfferRate", offers.transform, ui.Rate, ui.Unlock);
        Btn("CloseOffers", offers.transform, () => offers.SetActive(false));

        // What UIScript lays out or locks.
        ui.NormalButton = normal;
        ui.HardButton = hard;
        ui.NonInteractableColor = grey;
        ui.TextNonInteractableColor = dark;
        ui.breathbar = lm.breathBar;
        ui.distancesButton = lm.distancesButton;
        ui.gameReqScore = reqScore;
        ui.gameTimer = lm.timerHolder;
        ui.gameLevelDisplay = lm.levelNameDisplay.gameObject;
        ui.gameTargetPreview = lm.targetPreview;
        ui.gameRafalFire = lm.rafalFireToggle.gameObject;
        ui.gameBulletsDisplay = lm.bulletDisplay.gameObject;
        ui.notifMenuAmmo = nm.ammoDisplay.gameObject;
        ui.notifMenuDistance = nm.distanceDisplay.gameObject;
        ui.notifmenuReqScore = nm.reqScoreDisplay.gameObject;
        ui.notifMenuTime = nm.timeDisplay.gameObject;
        ui.vibrateToggle = lm.vibrationToggle.gameObject;
        ui.silencerToggle = lm.flashToggle.gameObject;
        ui.backButtons = new GameObject[0];
        ui.leaderboardButtons = new GameObject[0];
        ui.rateButtons = new GameObject[0];

        // The rest of the level manager: sounds, art and colours.
        lm.menuMusic = Make("MenuMusic", null, true, typeof(AudioSource)).GetComponent<AudioSource>();
        lm.roundOverSrc = Make("RoundOverSound", null, true, typeof(AudioSource)).GetComponent<AudioSource>();
        lm.bulletFallingSrc = Make("ShellSound", null, true, typeof(AudioSource)).GetComponent<AudioSource>();
        lm.smokeParticles = Make("Smoke", null, true, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
        lm.aimPos = Make("AimPosition", null, true).transform;
        lm.music1 = Clip("Music1", 60f);
        lm.music2 = Clip("Music2", 60f);
        // The default and desert shell sounds are the same clip.
        lm.bulletFallingAudio = lm.bulletFallingAudioDesert = Clip("ShellSand", 0.3f);
        lm.bulletFallingAudioRoad = Clip("ShellRoad", 0.3f);
        lm.gunUp = Clip("GunUp", 0.3f);
        lm.rifleUp = Clip("RifleUp", 0.3f);
        lm.nextButtonAudio = Clip("ButtonClick", 0.1f);
        lm.bulletMarkGraphics = Arts("BulletHole", 3);
        lm.targetGraphics = Arts("Target", 2);
        lm.backgrounds = Arts("Range", 3);
        lm.trainingModeBG = Art("TrainingRange");
        // This texture is shared with PlayServicesScript at 665.
        lm.defaultUserIcon = new Texture2D(96, 96);
        lm.defaultScoreColor = Color.white;
        lm.defaultTextColor = Color.white;

        PlayServicesScript ps = manager.GetComponent<PlayServicesScript>();
        // PlayServicesScript receives the same login button and user objects as the level manager.
        ps.LogInButton = lm.LogInButton;
        ps.LogOutButton = lm.LogOutButton;
        ps.UserImg = lm.UserImg;
        ps.UserName = lm.UserName;
        ps.defaultUserIcon = lm.defaultUserIcon;
    }
}
