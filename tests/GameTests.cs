/*
 * Xunit tests that drive the game's scripts through Host. The constructor resets the static
 * stores, loads level01 and steps one frame. Each test then calls button methods, sends touches
 * with Host.Touch and steps frames with Host.Run. Finally it checks the objects' active flags,
 * texts, positions and facings, along with the recorded interstitials, opened addresses, prefs,
 * game id, timeScale and audio pause.
 */
using System.Linq;
using Invector;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;
using static Host;

// The engine's state is static, as Unity's is: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test opens level 01 as the example's host builds it and steps its first frame.
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before every one. The prefs, ad
    /// records, opened addresses and quit flag are static and would otherwise carry over from one
    /// test to the next.
    /// </summary>
    public GameTests()
    {
        Host.Register();
        PlayerPrefs.DeleteAll();
        ConsoliAds.Instance.interstitials.Clear();
        Application.openedURLs.Clear();
        Application.quitRequested = false;
        Advertisement.gameId = null;
        SceneManager.LoadScene("level01");
        // This one frame runs Awake and Start, so the ads are already initialized and interstitial
        // 2 already asked when the test body begins, as the ad tests check.
        Host.Run(0.1f);
    }

    [Fact]
    public void TheSceneOpensFrozenUntilTheObjectiveIsOk()
    {
        // This is set before loading, to show that the freshly opened level turns audio back on
        // while play is frozen at timeScale 0.
        AudioListener.pause = true;
        SceneManager.LoadScene("level01");
        Host.Run(0.1f);
        Assert.Equal(0, Time.timeScale);
        Assert.False(AudioListener.pause);
        var gc = Find<gameController>("gameController");
        // This is set again so that ok's own unpausing is checked.
        AudioListener.pause = true;
        gc.ok();
        Assert.True(gc.onscreen.activeSelf);
        Assert.False(gc.GameObjective.activeSelf);
        Assert.False(AudioListener.pause);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void PauseHidesEnemiesAndHudAndResumeUndoesIt()
    {
        var gc = Find<gameController>("gameController");
        gc.ok();
        gc.pausebutton();
        Assert.False(gc.enemy.activeSelf);
        Assert.False(gc.onscreen.activeSelf);
        Assert.True(gc.pausescreen.activeSelf);
        gc.resumebutton();
        Assert.True(gc.enemy.activeSelf);
        Assert.True(gc.onscreen.activeSelf);
        Assert.False(gc.pausescreen.activeSelf);
    }

    [Fact]
    public void ButtonsLoadTheirScenes()
    {
        void Loads(string button, string scene, bool loadingShown = true)
        {
            var gc = Find<gameController>("gameController");
            // Buttons are called by name through reflection, so each must be a public method that
            // takes no arguments.
            typeof(gameController).GetMethod(button).Invoke(gc, null);
            Assert.Equal(scene, SceneManager.GetActiveScene().name);
            Assert.Equal(loadingShown, gc.loadingscreen.activeSelf);
        }
        // The main menu loads Start without showing the loading screen. The play, back, level
        // select and level buttons all show it.
        Loads("mainmenu", "Start", false);
        var startscreen = Find<gameController>("gameController").startscreen;
        Loads("playgame", "LevelSelect");
        Assert.False(startscreen.activeSelf);
        Loads("back", "Start");
        Loads("levelSelect", "LevelSelect");
        for (var n = 1; n <= 10; n++)
            Loads("level" + n, $"level{n:00}");
        var before = GameObject.Find("prisoner");
        // Restart reloads the active scene, which is level10 at build index 11 in Host's list. The
        // prisoner found before is now a destroyed object, so it equals null.
        Loads("restartbutton", "level10", false);
        Assert.Equal(11, SceneManager.GetActiveScene().buildIndex);
        Assert.True(before == null);
        Assert.NotNull(GameObject.Find("prisoner"));
    }

    [Fact]
    public void StoreLinksOpenAndExitQuits()
    {
        var gc = Find<gameController>("gameController");
        gc.rate();
        gc.moregames();
        Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.examplestudio.pirate.escape.mission", "https://play.google.com/store/apps/developer?id=Example+Studio" }, Application.openedURLs);
        Assert.False(Application.quitRequested);
        gc.exit();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void WinningALevelUnlocksTheNextButtonOnly()
    {
        // As Host builds them, all level buttons begin not interactable.
        SceneManager.LoadScene("LevelSelect");
        Host.Run(0.1f);
        var lm = Find<levelmanager>("levelmanager");
        Assert.False(lm.level2.interactable);
        lm.levelbutton1();
        Assert.Equal(1, PlayerPrefs.GetInt("level1", 0));
        // The unlock shows only after a frame passes, and only level 2 is unlocked.
        Host.Run(0.1f);
        Assert.True(lm.level2.interactable);
        Assert.False(lm.level3.interactable);
    }

    [Fact]
    public void AKeyStoredInAnEarlierRunUnlocksOnStart()
    {
        // A key stored before LevelSelect opens acts like one from an earlier run: the key level9
        // unlocks the level10 button.
        PlayerPrefs.SetInt("level9", 1);
        SceneManager.LoadScene("LevelSelect");
        Host.Run(0.1f);
        Assert.True(Find<levelmanager>("levelmanager").level10.interactable);
    }

    [Fact]
    public void BoxStopsThePrisonerAndTheFirstSceneOpensTheDoor()
    {
        var d = Find<dialogue>("prisoner");
        Host.Touch("prisoner", "Box");
        Assert.Equal(0, Find<FollowTarget>("prisoner").speed);
        Assert.True(d.uitext.activeSelf && d.image1.activeSelf);
        Assert.False(d.box1.activeSelf);
        Assert.Equal(d.scenedialogue[0], d.textbox.text);
        for (var i = 1; i <= 3; i++)
        {
            d.next();
            Assert.Equal(d.scenedialogue[i], d.textbox.text);
        }
        d.next();
        Assert.False(d.cdoor.activeSelf || d.uitext.activeSelf || d.image1.activeSelf);
        Assert.True(d.odoor.activeSelf && d.box2.activeSelf);
        Assert.True(d.enemy == null);
    }

    [Fact]
    public void Box2PlaysTheSecondSceneAndShowsThePin()
    {
        var d = Find<dialogue>("prisoner");
        Host.Touch("prisoner", "Box");
        for (var i = 1; i <= 4; i++)
            d.next();
        Host.Touch("prisoner", "Box2");
        Assert.True(d.uitext.activeSelf && d.image2.activeSelf);
        Assert.False(d.box2.activeSelf);
        Assert.Equal(d.scenedialogue[4], d.textbox.text);
        for (var i = 5; i <= 26; i++)
        {
            d.next();
            Assert.Equal(d.scenedialogue[i], d.textbox.text);
        }
        d.next();
        Assert.False(d.uitext.activeSelf || d.image2.activeSelf);
        Assert.True(d.pin.activeSelf);
        var pin = d.pin;
        Host.Touch("prisoner", "Pin");
        Assert.True(d.box3.activeSelf);
        Assert.True(pin == null);
    }

    [Fact]
    public void LowercaseBoxUsesTheDialoguesObjects()
    {
        var d = Find<dialogue>("prisoner");
        // The lowercase tag also hides the controls and shows the first line.
        Host.Touch("prisoner", "box");
        Assert.False(d.ui.activeSelf || d.box1.activeSelf || d.image1.activeSelf);
        Assert.True(d.uitext.activeSelf);
        Assert.Equal(d.scenedialogue[0], d.textbox.text);
    }

    [Fact]
    public void PlayerDetectWakesTheZombiesOnce()
    {
        var trigger = Find<MyTriger>("zombietrigger");
        Host.Touch("zombietrigger", "PLAYERDETECT");
        Assert.True(trigger.Zombies.activeSelf);
        // The trigger is destroyed after waking the zombies, so it fires only once and compares
        // equal to null.
        Assert.True(trigger == null);
    }

    [Fact]
    public void OtherTagsDoNothing()
    {
        // ok runs first so that timeScale is 1, making any freeze from a wrong tag visible.
        Find<gameController>("gameController").ok();
        var trigger = Find<MyTriger>("zombietrigger");
        var d = Find<dialogue>("prisoner");
        var cleared = Find<boxcolliderlevelcleared>("player");
        // Each object gets a tag meant for another, and none of them reacts. The zombies stay
        // hidden, the dialogue is untouched, and the player neither clears the level nor turns.
        Host.Touch("zombietrigger", "Box");
        Host.Touch("prisoner", "PLAYERDETECT");
        Host.Touch("player", "Box");
        Assert.False(trigger == null || trigger.Zombies.activeSelf);
        Assert.False(d.uitext.activeSelf || d.image1.activeSelf || d.image2.activeSelf);
        Assert.True(d.box1.activeSelf);
        Assert.False(cleared.levelcleared.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(new Vector3(0, 0, 1), cleared.transform.forward);
    }

    [Fact]
    public void ADeadZombieIsRemovedAfterFiveSeconds()
    {
        Find<gameController>("gameController").ok();
        var zombie = GameObject.Find("zombie");
        var watcher = GameObject.Find("zombiewatcher");
        // A frame after ok lets the watcher see a living zombie before heal drops to 0.5.
        Host.Run(0.1f);
        zombie.GetComponent<v_AIController>().heal = 0.5f;
        // After 48 frames (4.8 s) the zombie is still there. Four more frames (5.2 s in all)
        // remove both the zombie and its watcher.
        Host.Run(4.8f);
        Assert.False(zombie == null);
        Host.Run(0.4f);
        Assert.True(zombie == null && watcher == null);
    }

    [Fact]
    public void AZombieReadAtZeroFromTheStartIsNotDead()
    {
        // Reloading and setting heal to 0 before the first frame means the zombie is never seen
        // alive, and six seconds later it still stands.
        SceneManager.LoadScene("level01");
        var zombie = GameObject.Find("zombie");
        zombie.GetComponent<v_AIController>().heal = 0;
        Host.Run(0.1f);
        Find<gameController>("gameController").ok();
        Host.Run(6);
        Assert.False(zombie == null);
    }

    [Fact]
    public void EachTagTurnsThePlayerToItsSlot()
    {
        var look = Find<playerlooktowardenemy>("player");
        var second = new GameObject("second enemy");
        // From the origin, (0, 0, -3) normalizes to a forward of (0, 0, -1). The enemies at (5, 0,
        // 0) give (1, 0, 0).
        second.transform.position = new Vector3(0, 0, -3);
        look.target = second.transform;
        Host.Run(0.1f);
        Host.Touch("player", "Movetowardsenemy1");
        Assert.Equal(new Vector3(0, 0, -1), look.transform.forward);
        Host.Touch("player", "Movetowardsenemy");
        Assert.Equal(new Vector3(1, 0, 0), look.transform.forward);
    }

    [Fact]
    public void ThreeBagsAreBeatenInOrder()
    {
        var bags = Find<punchingBagCheck>("punchingbags");
        // Health 11 is not low enough, but 10 is: the next bag shows and the wall moves to (26, 2,
        // 12). The item waits for the third bag.
        bags.pbag1health = 11;
        Host.Run(0.1f);
        Assert.False(bags.pbag2.activeSelf);
        bags.pbag1health = 10;
        Host.Run(0.1f);
        Assert.True(bags.pbag2.activeSelf);
        Assert.False(bags.pbag3.activeSelf);
        Assert.Equal(new Vector3(26, 2, 12), bags.wall1.transform.position);
        bags.pbag2health = 10;
        Host.Run(0.1f);
        Assert.True(bags.pbag3.activeSelf);
        Assert.Equal(new Vector3(26, 2, 12), bags.wall2.transform.position);
        Assert.False(bags.item.activeSelf);
        bags.pbag3health = 10;
        Host.Run(0.1f);
        Assert.True(bags.item.activeSelf);
    }

    [Fact]
    public void BeatingTheSingleBagShowsTheItem()
    {
        var bag = Find<singlePunchingBag>("singlebag");
        Assert.False(bag.item.activeSelf);
        bag.pbag1health = 10;
        Host.Run(0.1f);
        Assert.True(bag.item.activeSelf);
    }

    [Fact]
    public void LevelClearFreezesBehindTheClearedScreen()
    {
        var gc = Find<gameController>("gameController");
        gc.ok();
        AudioListener.pause = true;
        Host.Touch("player", "LevelClear");
        Assert.False(gc.onscreen.activeSelf);
        Assert.True(Find<boxcolliderlevelcleared>("player").levelcleared.activeSelf);
        // Clearing the level asks for interstitial 1, turns audio on and freezes play at timeScale
        // 0.
        Assert.Equal(1, ConsoliAds.Instance.interstitials.Last());
        Assert.False(AudioListener.pause);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void TheTimerCountsDownThenFailsTheLevel()
    {
        // The ads were initialized during the constructor's first frame.
        Assert.Equal("YOUR_GAME_ID", Advertisement.gameId);
        var t = Find<timer>("timer");
        var gc = Find<gameController>("gameController");
        // This frame passes at timeScale 0, so the timer gets no time until ok.
        Host.Run(0.1f);
        t.startTimer(300);
        Assert.Equal("5:00", t.text.text);
        gc.ok();
        Host.Run(174.6f);
        // 1746 frames leave 125.4 s, shown in whole minutes and seconds as 2:05.
        Assert.Equal("2:05", t.text.text);
        Assert.False(t.levelfailed.activeSelf);
        // 124.5 s more run the timer out. The level-failed screen shows, the HUD and timer hide,
        // interstitial 1 is asked, and audio pauses with play frozen.
        Host.Run(124.5f);
        Assert.True(t.levelfailed.activeSelf);
        Assert.False(gc.onscreen.activeSelf || t.gameObject.activeSelf);
        Assert.Equal(1, ConsoliAds.Instance.interstitials.Last());
        Assert.True(AudioListener.pause);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void AStoppedTimerStandsStill()
    {
        Find<gameController>("gameController").ok();
        Host.Run(1);
        // Without startTimer, a second of play leaves timeLeft at 300.
        Assert.Equal(300, Find<timer>("timer").timeLeft);
    }

    [Fact]
    public void InterstitialsAreAskedById()
    {
        // Opening the level asked for interstitial 2. unityshow adds whatever id it is given.
        Assert.Equal(new[] { 2 }, ConsoliAds.Instance.interstitials);
        Find<testads>("testads").unityshow(3);
        Assert.Equal(new[] { 2, 3 }, ConsoliAds.Instance.interstitials);
    }
}
