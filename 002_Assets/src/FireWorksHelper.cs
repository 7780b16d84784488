/*
 * Plays a level-up celebration in the MainInteraction scene when the static flag
 * launchOnMainInteraction is set. Start and Update can both start the Launch coroutine, and Launch
 * clears the flag so each request runs once. Launch locks overlay input and waits for the
 * interaction character to idle. It then plays the first level-up action, shows a rotating,
 * scaling and fading banner, spawns an XP star particle launcher under the main camera, and fires
 * randomly timed fireworks while the banner shows and hides. The public static flags report
 * progress, and setting hasResizedScreen ends either firework loop early; afterwards everything is
 * cleaned up, the certificate shown, input restored and the second action played once idle.
 */
using System.Collections;
using UnityEngine;
using GameCodeShared;
using FrontEnd;

public class FireWorksHelper : MonoBehaviour
{
    /// <summary>
    /// Bounds in seconds for the random gap between fireworks, multiplied by Time.timeScale; the
    /// maximum also goes to the banner's rotate effect as its first constructor argument.
    /// </summary>
    private const float FIREWORK_DELAY_MIN = 0.2f;
    private const float FIREWORK_DELAY_MAX = 0.4f;
    /// <summary>
    /// Request flag polled by Start and Update; Launch clears it before its first yield, so one
    /// request starts one coroutine.
    /// </summary>
    public static bool launchOnMainInteraction = false;
    /// <summary>
    /// True from the start of Launch until the certificate is shown and input restored, before the
    /// final wait for idle.
    /// </summary>
    public static bool areFireworksPlaying = false;
    /// <summary>
    /// Setting this true ends the current firework loop at its next frame; Launch resets it after
    /// each loop.
    /// </summary>
    public static bool hasResizedScreen = false;


    void Start()
    {
        if (launchOnMainInteraction && Application.loadedLevelName == "MainInteraction")
        {
            StartCoroutine(Launch());
        }
    }

    void Update()
    {
        // Checked every frame so a request made after Start still launches; StartCoroutine runs
        // Launch up to its first yield immediately, so the flag is already false by the next
        // frame.
        if (launchOnMainInteraction && Application.loadedLevelName == "MainInteraction")
        {
            StartCoroutine(Launch());
        }
    }

    IEnumerator Launch()
    {
        areFireworksPlaying = true;
        hasResizedScreen = false;

        // Overlay input stays disabled for the whole celebration and is re-enabled only near the
        // end.
        FrontEnd.GUI.FreePlayOverlayScreen.Root.Interactive = false;
        launchOnMainInteraction = false;

        // Hide the tutorial if it is open
        Tutorial.HideTutorial();

        // wait for the idle animation
        MainInteractionScript mainInteraction = (MainInteractionScript)FindObjectOfType(typeof(MainInteractionScript));
        // Blocks this coroutine until the nested WaitForIdle coroutine completes.
        yield return StartCoroutine(mainInteraction.WaitForIdle());

        // fire the level up action
        StartCoroutine(mainInteraction.PlayAction("Level Up 1"));

        // Save the game
        GameController.ForceSaveSoon = true;

        // Play the fireworks sound
        FrontEnd.GUI.PlayOneShot(AudioLibrary.GetClip("Level_up_Fireworks"));
        FrontEnd.GUI.NotifyNewUnlocksOnNextShow();

        // Flag that there are no levels left to be displayed
        GameState.PlayerStats.Temp_LevelsGained = 0;

        // Create the level up text banner
        GUIEngine.GUIImage bannerBack = new GUIEngine.GUIImage(Rendering.ResTexture2D.Get("GUI_level_up_backing"));
        float bannerHeight = FrontEnd.GUI.Bounds.Height * 0.225f;
        // Width keeps a 437:121 aspect ratio from a height of 22.5% of the GUI; e.g. a 800-high
        // GUI gives height 180 and width about 650.
        GUIEngine.GUIBanner banner = new GUIEngine.GUIBanner(
            new Vector2(bannerHeight * 437f/121f, bannerHeight),
            bannerBack,
            new GUIEngine.GUIText(FrontEnd.GUIFonts.VeryLarge, 
                FrontEnd.GUI.Local("GUI_NEW_RANK_EARNED_SHORT").ToUpper()));
        banner.Legend.Colour = GUIEngine.GUIColour.Yellow;
        banner.LayerBias = GUIEngine.GUILayer.ImageSort;
        // Placed at the centre, offset vertically by a quarter of the GUI height, on the free-play
        // overlay so it is removed from the same screen later.
        FrontEnd.GUI.Add(banner,
                         GUIEngine.GUILocation.AlignCentre,
                         new Vector2(0, FrontEnd.GUI.Bounds.Height * 0.25f),
                         FrontEnd.GUI.FreePlayOverlayScreen
                         );

        // Load the xp star launcher
        Object xpStarResource = Resources.Load("XP/XPStarLevelUp");
        GameObject xpStarLauncher = (GameObject)Instantiate(xpStarResource);
        // Parented to the main camera so the particle launcher stays in view as the camera moves.
        xpStarLauncher.transform.parent = Camera.main.transform;
        xpStarLauncher.transform.localRotation = new Quaternion(0, 180, 0, 0);

        // On the home screen the launcher sits closer (z 10) with faster, bigger, gravity-free
        // particles; elsewhere at z 40 with slower, smaller particles pulled by gravity 20. Both
        // branches require the prefab to hold at least two ParticleSystem children.
        if (FrontEnd.GUI.ScreenManager.ActiveScreen == FrontEnd.GUI.HomeScreen)
        {
            xpStarLauncher.transform.localPosition = new Vector3(0, 0, 10);
            ParticleSystem[] launchers = xpStarLauncher.GetComponentsInChildren<ParticleSystem>();
            launchers[0].startSpeed = launchers[1].startSpeed = 100;
            launchers[0].startSize = launchers[1].startSize = 5;
            launchers[0].gravityModifier = launchers[1].gravityModifier = 0;
        }
        else
        {
            xpStarLauncher.transform.localPosition = new Vector3(0, 0, 40);
            ParticleSystem[] launchers = xpStarLauncher.GetComponentsInChildren<ParticleSystem>();
            launchers[0].startSpeed = launchers[1].startSpeed = 70;
            launchers[0].startSize = launchers[1].startSize = 3;
            launchers[0].gravityModifier = launchers[1].gravityModifier = 20;
        }

        // Make the banner appear
        GUIEngine.GUIRotateInOutEffect rotateEffect = 
            new GUIEngine.GUIRotateInOutEffect(FIREWORK_DELAY_MAX, 0.0f);
        // All three effects use the same 0.25-second transitions and 3-second outbound delay so
        // they move in step; only rotateEffect's state is polled below.
        rotateEffect.SetTransitionDurations(0.25f);
        rotateEffect.OutboundDelay = 3.0f;
        banner.AddEffect(rotateEffect);
        GUIEngine.GUIScaleInOutEffect scaleEffect = 
            new GUIEngine.GUIScaleInOutEffect(4.0f, 1.0f);
        scaleEffect.SetTransitionDurations(0.25f);
        scaleEffect.OutboundDelay = 3.0f;
        banner.AddEffect(scaleEffect);
        GUIEngine.GUIFadeInOutEffect fadeEffect = new GUIEngine.GUIFadeInOutEffect();
        fadeEffect.SetTransitionDurations(0.25f);
        fadeEffect.OutboundDelay = 3.0f;
        banner.AddEffect(fadeEffect);
        rotateEffect.Show();
        scaleEffect.Show();
        fadeEffect.Show();

        // Do the fireworks
        float nextFirework = Time.time + 
            UnityEngine.Random.Range(FIREWORK_DELAY_MIN, FIREWORK_DELAY_MAX) * 
            Time.timeScale;

        // Fires a firework each time the random deadline passes, yielding once per frame; e.g. a
        // roll of 0.3 at timeScale 1 schedules the next one 0.3 seconds later.
        while (rotateEffect.State != GUIEngine.GUIEffectState.Shown && !hasResizedScreen)
        {
            if (Time.time > nextFirework)
            {
                LaunchLevelUpFirework();
                nextFirework = Time.time + 
                    UnityEngine.Random.Range(FIREWORK_DELAY_MIN, FIREWORK_DELAY_MAX) * 
                    Time.timeScale;
            }
            yield return null;
        }

        // Cleared so a resize that cut the show loop short does not also skip the fade loop.
        hasResizedScreen = false;
        rotateEffect.Hide();
        scaleEffect.Hide();
        fadeEffect.Hide();

        // Fade it out
        float fadeStartTime = Time.time;
        // Keeps launching only during the first 2 seconds after the hide starts, then just waits
        // for the banner to reach Hidden.
        while (rotateEffect.State != GUIEngine.GUIEffectState.Hidden && !hasResizedScreen)
        {
            if (Time.time > nextFirework &&
                Time.time - fadeStartTime < 2.0f)
            {
                LaunchLevelUpFirework();
                nextFirework = Time.time +
                    UnityEngine.Random.Range(FIREWORK_DELAY_MIN, FIREWORK_DELAY_MAX) *
                    Time.timeScale;
            }
            yield return null;
        }

        hasResizedScreen = false;

        // Clean up
        FrontEnd.GUI.Remove(banner, FrontEnd.GUI.FreePlayOverlayScreen);

        // Effects are detached only after the banner leaves the overlay screen.
        banner.RemoveEffect(rotateEffect);
        banner.RemoveEffect(scaleEffect);
        banner.RemoveEffect(fadeEffect);
        rotateEffect = null;
        scaleEffect = null;
        fadeEffect = null;

        // The instance is destroyed before its source asset from Resources.Load is unloaded.
        Destroy(xpStarLauncher);
        Resources.UnloadAsset(xpStarResource);

        // Show the new title certificate
        MainInteractionScript.ShowCertificate();

        FrontEnd.GUI.FreePlayOverlayScreen.Root.Interactive = true;

        // Flag fireworks as finished
        areFireworksPlaying = false;


        // wait for the action to finish and put us back to idle
        yield return StartCoroutine(mainInteraction.WaitForIdle());
        // Started without waiting, so Launch ends while the second action plays.
        StartCoroutine(mainInteraction.PlayAction("Level Up 2"));

        yield break;
    }

    private void LaunchLevelUpFirework()
    {
        // Spawns one firework at a random screen point, converts it to world space for the active
        // screen, and launches it there.
        MapFirework firework = MapFirework.CreateFirework().GetComponent<MapFirework>();

        // x falls between 25% and 75% of the GUI width; y is H/2·(1 ± 0.25..0.5), so it lands in
        // 25–37.5% or 62.5–75% of the height and never in the middle band.
        float mapX = (FrontEnd.GUI.Bounds.Width / 2.0f) * (1.0f + Random.Range(-0.5f, 0.5f));
        float mapY = (FrontEnd.GUI.Bounds.Height / 2.0f) * (1.0f + Mathf.Sign(Random.Range(-1.0f, 1.0f)) * Random.Range(0.25f, 0.5f));

        // Opaque, with red kept at 0.5 or more.
        Color color = new Color(Random.Range(0.5f, 1.0f),
                                Random.Range(0.0f, 1.0f), 
                                Random.Range(0.0f, 1.0f), 
                                1.0f);

        Vector3 mapPosition;
        // The home screen uses the near clip plane as depth; other screens use depth 150 and shift
        // the point 50 screen units higher.
        if (FrontEnd.GUI.ScreenManager.ActiveScreen == FrontEnd.GUI.HomeScreen)
        {
            mapPosition = Camera.main.ScreenToWorldPoint(new Vector3(mapX, mapY, Camera.main.nearClipPlane));
        }
        else
        {
            mapPosition = Camera.main.ScreenToWorldPoint(new Vector3(mapX, mapY + 50, 150));
        }

        
        Debug.Log("LAUNCHY: " + mapY);

        
        firework.SetLaunchParamaters(0.0f, 0.0f, mapPosition, color, 0.0f);
        firework.LaunchFirework(mapPosition.y);
    }
}
