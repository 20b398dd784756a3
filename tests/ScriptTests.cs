/*
 * Checks each game script by building the objects a scene would hold, sending Unity's messages by
 * name, stepping game time with Time.Advance and then reading object state, the scene name, text
 * or captured console output. Output captures what one action prints, Body makes a tagged
 * collider, and WakeAds builds an AdManager in Testing mode. Static state such as game time, ad
 * fill and the two instance fields outlives each test, so tests set what they depend on, and their
 * timing checks count from the current time, not from zero.
 */
using System;
using System.IO;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The stand-ins hold static state (game time, scene, ad fill), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
    /// <summary>
    /// The previous writer is restored in finally, so an act that throws does not leave later
    /// output captured.
    /// </summary>
    static string Output(Action act)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { act(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    static Collider Body(string tag)
    {
        GameObject body = new GameObject(tag) { tag = tag };
        return body.AddComponent<Collider>();
    }

    /// <summary>
    /// AdManager.Instance is static and outlives a test, so it is cleared before Awake on the new
    /// object sets it.
    /// </summary>
    static AdManager WakeAds()
    {
        AdManager.Instance = null;
        AdManager ads = new GameObject("Ads").AddComponent<AdManager>();
        ads.gameMode = GameMode.Testing;
        ads.gameObject.SendMessage("Awake");
        return ads;
    }

    [Fact]
    public void LoadTitleRestoresTimeScaleAndLoadsMainMenuAfterTwoSeconds()
    {
        SceneManager.LoadScene("Title");
        // With timeScale 0, Advance would not move game time, so Start must restore it to 1: after
        // 1.5 s the scene is still Title, and after 0.5 s more it is MainMenu.
        Time.timeScale = 0f;
        GameObject title = new GameObject("Title");
        title.AddComponent<LoadTitle>();
        title.SendMessage("Start");

        Assert.Equal(1f, Time.timeScale);
        Time.Advance(1.5f);
        Assert.Equal("Title", SceneManager.GetActiveScene().name);
        Time.Advance(0.5f);
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ParkingSpotsSwitchArrowsAndOpenTheNextSpotForThePlayerOnly()
    {
        GameObject arrow1 = new GameObject("Arrow 1"), arrow2 = new GameObject("Arrow 2"), arrow3 = new GameObject("Arrow 3");
        GameObject spot1 = new GameObject("Spot 1"), spot2 = new GameObject("Spot 2"), spot3 = new GameObject("Spot 3");
        ParkingManager first = spot1.AddComponent<ParkingManager>();
        (first.arrow_old, first.arrow_new, first.park2) = (arrow1, arrow2, spot2);
        ParkingManager2 second = spot2.AddComponent<ParkingManager2>();
        (second.arrow_1, second.arrow_2, second.park3) = (arrow2, arrow3, spot3);
        spot1.SendMessage("Start");
        spot2.SendMessage("Start");
        // Start on each spot hides the next arrow and spot.
        Assert.False(arrow2.activeSelf || spot2.activeSelf || arrow3.activeSelf || spot3.activeSelf);

        // Bodies not tagged Player change nothing, even after a second of game time.
        spot1.SendMessage("OnTriggerEnter", Body("Untagged"));
        spot2.SendMessage("OnTriggerEnter", Body("Untagged"));
        Time.Advance(1f);
        Assert.True(arrow1.activeSelf && spot1.activeSelf && !arrow2.activeSelf && !spot3.activeSelf);

        Collider car = Body("Player");
        spot1.SendMessage("OnTriggerEnter", car);
        // Half a second in, the arrows have switched and the next spot shows while the entered
        // spot is still there; by one second it is gone.
        Time.Advance(0.5f);
        Assert.True(!arrow1.activeSelf && arrow2.activeSelf && spot2.activeSelf && spot1.activeSelf);
        Time.Advance(0.5f);
        Assert.False(spot1.activeSelf);

        spot2.SendMessage("OnTriggerEnter", car);
        Time.Advance(0.5f);
        Assert.True(!arrow2.activeSelf && arrow3.activeSelf && spot3.activeSelf && spot2.activeSelf);
        Time.Advance(0.5f);
        Assert.False(spot2.activeSelf);
    }

    [Fact]
    public void PlaneManagerShowsPlaneAndConeUntilThePlayerPasses()
    {
        GameObject plane = new GameObject("Plane"), cone = new GameObject("Cone"), marker = new GameObject("Marker");
        // Hidden first, so the check proves that Start shows them.
        plane.SetActive(false);
        cone.SetActive(false);
        PlaneManager manager = marker.AddComponent<PlaneManager>();
        (manager.plane, manager.cone) = (plane, cone);
        marker.SendMessage("Start");
        Assert.True(plane.activeSelf && cone.activeSelf);

        marker.SendMessage("OnTriggerEnter", Body("Untagged"));
        Assert.True(plane.activeSelf && cone.activeSelf);

        marker.SendMessage("OnTriggerEnter", Body("Player"));
        Assert.False(plane.activeSelf || cone.activeSelf);
    }

    [Fact]
    public void TextManagerCollectsItemsAndCountsTheScoreToTwentyFive()
    {
        TextManager.instance = null;
        GameObject scoreObj = new GameObject("Score"), finalObj = new GameObject("Final");
        Text score = scoreObj.AddComponent<Text>(), final = finalObj.AddComponent<Text>();
        GameObject managerObj = new GameObject("TextManager");
        AudioSource sound = managerObj.AddComponent<AudioSource>();
        TextManager manager = managerObj.AddComponent<TextManager>();
        (manager.scoreTextObj, manager.finalTextObj) = (scoreObj, finalObj);
        managerObj.SendMessage("Awake");
        Assert.Equal("Score: 0", score.text);
        Assert.Equal("Score: 0", final.text);

        Collider coin = Body("Coin");
        // Collect(20) sets Score: 20 and 20/25, plays the sound and disables the coin's collider;
        // the coin turns inactive only at the next Advance, so its removal is scheduled, not done
        // at once.
        string log = Output(() => TextManager.instance.Collect(20, coin.gameObject));
        Assert.Equal("Score: 20", score.text);
        Assert.Equal("Score: 20/25", final.text);
        Assert.True(sound.isPlaying && !coin.enabled && coin.gameObject.activeSelf);
        Assert.DoesNotContain("Level Hurrah", log);
        Time.Advance(0f);
        Assert.False(coin.gameObject.activeSelf);

        // 20 + 5 reaches the target of 25, which logs Level Hurrah.
        log = Output(() => TextManager.instance.Collect(5, Body("Coin").gameObject));
        Assert.Equal("Score: 25/25", final.text);
        Assert.Contains("Level Hurrah", log);
    }

    [Fact]
    public void AnimationCompleteLoadsGamePlayAndShowsTheUnityAdOnlyWhenReady()
    {
        WakeAds();
        animationcomplete animation = new GameObject("Menu").AddComponent<animationcomplete>();

        Advertisement.Fill = false;
        SceneManager.LoadScene("MainMenu");
        // Without fill the scene still changes to GamePlay; only the video is skipped.
        Assert.DoesNotContain("Unity Ads video shown", Output(animation.Show));
        Assert.Equal("GamePlay", SceneManager.GetActiveScene().name);

        Advertisement.Fill = true;
        Assert.Contains("Unity Ads video shown", Output(animation.Show));
        Advertisement.Fill = false;
    }

    [Fact]
    public void AdManagerAwakeShowsTestBannersAndFallsBackToStartAppOnce()
    {
        AdRequest.Fill = false;
        Time.Advance(0f); // lets the failed loads of earlier tests' banners fire before this one starts
        AdManager ads = null;
        string log = Output(() => ads = WakeAds());
        Assert.Same(ads, AdManager.Instance);
        // The line break after Top keeps this from matching the TopLeft and TopRight lines, which
        // share that prefix.
        Assert.Contains("AdMob Banner ca-app-pub-3940256099942544/2934735716 shown at Top" + Environment.NewLine, log);
        Assert.Contains("AdMob Banner ca-app-pub-3940256099942544/2934735716 shown at TopLeft", log);
        Assert.Contains("AdMob Banner ca-app-pub-3940256099942544/2934735716 shown at TopRight", log);
        Assert.Contains("LoadInterstitialAdmob called", log);
        Assert.Contains("Unity Ads initialized for UnityId in test mode", log);
        Assert.Contains("StartApp splash shown", log);
        // No StartApp banner yet, because a failed load is only scheduled and is raised at the
        // next Advance.
        Assert.DoesNotContain("banner added", log);

        log = Output(() =>
        {
            Time.Advance(0f);
            ads.HandleOnAdFailedToLoad(null, new AdFailedToLoadEventArgs());
        });
        // Two parts from Split means the banner text occurs exactly once, though failures came
        // from Advance and from the direct call.
        Assert.Equal(2, log.Split("StartApp AUTOMATIC banner added at TOP").Length);

        ads.gameMode = GameMode.Live;
        Assert.DoesNotContain("test mode", Output(ads.LoadAll));
    }

    [Fact]
    public void ShowInterstitalTriesAdMobThenUnityAdsThenStartApp()
    {
        // Fill is true only while Awake loads the interstitial, so nothing later can fill it
        // again.
        AdRequest.Fill = true;
        AdManager ads = WakeAds();
        AdRequest.Fill = false;
        Advertisement.Fill = true;

        // The stub's Show clears loaded, so the first call uses AdMob, the second falls back to
        // Unity Ads and, once Unity Ads has no fill, the third falls back to StartApp.
        Assert.Contains("AdMob interstitial ca-app-pub-3940256099942544/1033173712 shown", Output(ads.ShowInterstital));
        Assert.Contains("Unity Ads video shown", Output(ads.ShowInterstital));
        Advertisement.Fill = false;
        Assert.Contains("StartApp ad shown", Output(ads.ShowInterstital));
    }

    [Fact]
    public void RewardedVideoLogsFinishedWhenReadyAndFailedWhenNot()
    {
        AdManager ads = WakeAds();
        Advertisement.Fill = true;
        // When ready the callback gets Finished; when not, it gets Failed, and the message then
        // carries the Error: prefix.
        Assert.Contains("Video completed -", Output(ads.ShowUnityRewardedVideo));
        Advertisement.Fill = false;
        Assert.Contains("Error: Video failed to show", Output(ads.ShowUnityRewardedVideo));
    }

    [Fact]
    public void NativeAdsShowAsBottomCornerRectanglesAndHide()
    {
        AdManager ads = WakeAds();
        // The native ads use the banners' test unit id, shown as medium rectangles in the bottom
        // corners.
        string id = "ca-app-pub-3940256099942544/2934735716";
        Assert.Contains("AdMob MediumRectangle " + id + " shown at BottomLeft", Output(ads.ShowNativeleft));
        Assert.Contains("AdMob MediumRectangle " + id + " shown at BottomRight", Output(ads.ShowNativeRight));
        Assert.Contains("AdMob MediumRectangle " + id + " hidden at BottomLeft", Output(ads.HideNativeleft));
        Assert.Contains("AdMob MediumRectangle " + id + " hidden at BottomRight", Output(ads.HideNativeRight));
    }
}
