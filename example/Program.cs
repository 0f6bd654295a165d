// The start: plays the game's scenes once through, as a player would, and prints after each step
// what changed.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static Host;

// This holds the previous Show's snapshot. Each Show prints only the keys whose values differ from
// it.
var last = new Dictionary<string, string>();
Host.Register();
// Loading raises sceneLoaded, and Host.Build makes the Start scene's objects.
SceneManager.LoadScene("Start");
// One frame lets the new behaviours run Awake and Start before anything is printed.
Run(0.1f, "Start scene");
Find<gameController>("gameController").playgame();
Run(0.1f, "play: level select, level 2 locked");
Find<gameController>("gameController").level1();
Run(0.1f, "level 1 opens on the objective panel");
// Each scene load destroys the old gameController and Build makes a new one, so it is looked up
// again after every load. A kept reference would compare equal to null.
var gc = Find<gameController>("gameController");
gc.ok();
Find<timer>("timer").startTimer(300);
Show("OK, timer started at 300");
gc.pausebutton();
Show("pause");
gc.resumebutton();
Show("resume");

var prisoner = GameObject.Find("prisoner");
var d = prisoner.GetComponent<dialogue>();
// The loop ends only while timeScale is above 0, since Frame.Step scales deltaTime by it. From the
// origin at speed 2, the prisoner covers the 10 units to box1 in 50 frames.
while (prisoner.transform.position != d.box1.transform.position)
    Frame.Step(Host.FrameSeconds);
Show("the prisoner walked to the box");
Host.Touch("prisoner", "Box");
Show("Box");
// Four lines finish the first dialogue scene: the door opens and box2 appears.
for (var n = 0; n < 4; n++)
{
    d.next();
    Show("next");
}
Host.Touch("prisoner", "Box2");
Show("Box2");
// Twenty-three lines finish the second scene and show the pin.
for (var n = 0; n < 23; n++)
{
    d.next();
    Show("next");
}
Host.Touch("prisoner", "Pin");
Show("Pin");

var bags = Find<punchingBagCheck>("punchingbags");
foreach (var bag in new[] { 1, 2, 3 })
{
    // Each bag's health is set by field name, one bag per frame, so the bags are beaten in order
    // and each step's changes print apart.
    typeof(punchingBagCheck).GetField("pbag" + bag + "health").SetValue(bags, 10f);
    Run(0.1f, "punches bring bag " + bag + " to 10 health");
}
Find<singlePunchingBag>("singlebag").pbag1health = 10;
Run(0.1f, "punches bring the single bag to 10 health");

Host.Touch("zombietrigger", "PLAYERDETECT");
Show("PLAYERDETECT wakes the zombies");
// The zombie is removed between 4.8 and 5.2 s after heal drops. So the 4.5 s snapshot still lists
// it, and the 5.5 s snapshot prints it destroyed.
GameObject.Find("zombie").GetComponent<Invector.v_AIController>().heal = 0;
Run(4.5f, "the zombie's heal falls to 0, 4.5 s later");
Run(1, "5.5 s later");
Host.Touch("player", "Movetowardsenemy");
Show("Movetowardsenemy");
Host.Touch("player", "LevelClear");
Show("LevelClear");
GameObject.Find("levelcleared").GetComponent<levelmanager>().levelbutton1();
// levelbutton1 stores 1 under the key level1, which LevelSelect reads to unlock level 2.
Console.WriteLine("   key level1: " + PlayerPrefs.GetInt("level1", 0));
gc.levelSelect();
Run(0.1f, "level select: level 2 unlocked");
// levelSelect loaded a new scene, so the previous gameController is gone.
gc = Find<gameController>("gameController");
gc.back();
Run(0.1f, "back");
Find<gameController>("gameController").playgame();
Run(0.1f, "play");
Find<gameController>("gameController").level2();
Run(0.1f, "level 2");
// The lowercase box tag hides the controls, box1 and image1, and shows the first line of dialogue.
Host.Touch("prisoner", "box");
Show("box");
Find<gameController>("gameController").restartbutton();
Run(0.1f, "restart");
gc = Find<gameController>("gameController");
gc.rate();
gc.moregames();
Show("rate, more games");
gc.level3();
Run(0.1f, "level 3");
Find<gameController>("gameController").ok();
Find<timer>("timer").startTimer(300);
Show("OK, timer started at 300");
// 3000 frames pass: the timer runs out and the level-failed screen shows.
Run(300, "300 s later");
Find<gameController>("gameController").mainmenu();
Run(0.1f, "main menu");
Find<gameController>("gameController").exit();
Show("exit");

void Run(float seconds, string what)
{
    Host.Run(seconds);
    Show(what);
}

// Snapshots the global flags and, for each object of the active scene, whether it is shown plus
// any text, button state, position or facing. It then prints the differences from the last
// snapshot.
void Show(string what)
{
    var scene = SceneManager.GetActiveScene();
    var now = new Dictionary<string, string>
    {
        ["scene"] = scene.name + ", build index " + scene.buildIndex,
        ["timeScale"] = Time.timeScale.ToString(),
        ["audio paused"] = AudioListener.pause.ToString(),
        ["Unity Ads initialized with"] = Advertisement.gameId,
        ["interstitials asked"] = string.Join(", ", ConsoliAds.Instance.interstitials),
        ["addresses opened"] = string.Join(", ", Application.openedURLs),
        ["quit asked"] = Application.quitRequested.ToString(),
    };
    foreach (var g in scene.GetRootGameObjects())
    {
        now[g.name] = g.activeSelf ? "shown" : "hidden";
        if (g.GetComponent<Text>() is Text text)
            now[g.name + " text"] = text.text;
        if (g.GetComponent<Button>() is Button button)
            now[g.name + " interactable"] = button.interactable.ToString();
        // Positions at the origin and the default forward of (0, 0, 1) are left out to keep the
        // listing short.
        if (g.transform.position != default)
            now[g.name + " position"] = g.transform.position.ToString();
        if (g.transform.forward != new Vector3(0, 0, 1))
            now[g.name + " facing"] = g.transform.forward.ToString();
    }
    Console.WriteLine("== " + what);
    foreach (var (key, value) in now)
        if (!last.TryGetValue(key, out var old) || old != value)
            Console.WriteLine($"   {key}: {value}");
    // Keys that vanish while the scene stays the same belong to destroyed objects. After a scene
    // change, the old scene's keys are dropped without a line.
    if (last.GetValueOrDefault("scene") == now["scene"])
        foreach (var key in last.Keys.Except(now.Keys))
            Console.WriteLine($"   {key}: destroyed");
    // The next Show compares against this snapshot.
    last = now;
}
