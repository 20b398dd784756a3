// Does Unity's part for the game's scenes, in the order a player meets them: creates the objects a scene would
// hold, sets their fields, sends Awake, Start and OnTriggerEnter, and advances game time with the stand-ins.
using System;
using UnityEngine;
using UnityEngine.UI;

// Prints the step name, then each object's name and whether activeSelf holds; called with no
// objects it prints only the step name.
static void Show(string step, params GameObject[] objects)
{
    Console.Write("== " + step);
    foreach (GameObject obj in objects)
        Console.Write((obj == objects[0] ? ": " : ", ") + obj.name + (obj.activeSelf ? " shown" : " hidden"));
    Console.WriteLine();
}

Show("Title");
GameObject title = new GameObject("Title");
title.AddComponent<LoadTitle>();
// LoadTitle's Start loads MainMenu after two seconds of game time, as the tests check, so this
// two-second step lets that load happen.
title.SendMessage("Start");
Time.Advance(2f);

Show("Main menu");
AdManager ads = new GameObject("Ads").AddComponent<AdManager>();
// Set before Awake, because Awake uses gameMode to choose the ad unit ids.
ads.gameMode = GameMode.Testing;
ads.gameObject.SendMessage("Awake");
// AdRequest.Fill is left false, so this step fires the banners' scheduled load failures.
Time.Advance(0.5f);
ads.ShowNativeleft();
ads.ShowNativeRight();
ads.HideNativeleft();
ads.HideNativeRight();
ads.ShowInterstital();
ads.ShowUnityRewardedVideo();
new GameObject("Menu animation").AddComponent<animationcomplete>().Show();

GameObject arrow1 = new GameObject("Arrow 1"), arrow2 = new GameObject("Arrow 2"), arrow3 = new GameObject("Arrow 3");
GameObject spot1 = new GameObject("Spot 1"), spot2 = new GameObject("Spot 2"), spot3 = new GameObject("Spot 3");
GameObject plane = new GameObject("Plane"), cone = new GameObject("Cone");
ParkingManager first = spot1.AddComponent<ParkingManager>();
(first.arrow_old, first.arrow_new, first.park2) = (arrow1, arrow2, spot2);
ParkingManager2 second = spot2.AddComponent<ParkingManager2>();
(second.arrow_1, second.arrow_2, second.park3) = (arrow2, arrow3, spot3);
PlaneManager marker = new GameObject("Marker").AddComponent<PlaneManager>();
(marker.plane, marker.cone) = (plane, cone);
// Start hides each spot's next arrow and spot and shows the plane and cone, so the course begins
// with only the first arrow and spot shown.
foreach (GameObject obj in new[] { spot1, spot2, marker.gameObject })
    obj.SendMessage("Start");
GameObject[] course = { arrow1, spot1, arrow2, spot2, arrow3, spot3, plane, cone };
Show("Game play", course);
// Only a collider tagged Player sets off the spots and the marker.
Collider car = new GameObject("Car") { tag = "Player" }.AddComponent<Collider>();
foreach (GameObject obj in new[] { spot1, spot2, marker.gameObject })
{
    obj.SendMessage("OnTriggerEnter", car);
    // A spot is gone within a second of the car entering, so each one-second step shows it hidden
    // before the next spot is entered.
    Time.Advance(1f);
    Show("The car drives into " + obj.name, course);
}

GameObject panel = new GameObject("Test panel");
panel.AddComponent<testpanel>();
panel.AddComponent<autotext>();
// Start reaches both testpanel and autotext, since SendMessage calls it on every component of the
// object that has it.
panel.SendMessage("Start");
Time.Advance(1f);
Show("autotext runs on", panel);

Show("Coins");
GameObject score = new GameObject("Score text"), final = new GameObject("Final score text");
score.AddComponent<Text>();
final.AddComponent<Text>();
GameObject scoreKeeper = new GameObject("Score keeper");
scoreKeeper.AddComponent<AudioSource>();
TextManager texts = scoreKeeper.AddComponent<TextManager>();
(texts.scoreTextObj, texts.finalTextObj) = (score, final);
scoreKeeper.SendMessage("Awake");
// Five coins of 5 points bring the score to 25, the level's target, so the last Collect reaches
// 25/25.
for (int coin = 1; coin <= 5; coin++)
{
    GameObject item = new GameObject("Coin " + coin);
    item.AddComponent<Collider>();
    TextManager.instance.Collect(5, item);
    Time.Advance(0.5f);
}
