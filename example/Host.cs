// The host's part, which Unity plays in the game: the build list, each scene's objects built in
// code as the scene holds them, the frames, and the contacts that its physics would report.
using Invector;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// The game time each frame step asks for. Frame.Step multiplies it by Time.timeScale, so at
    /// timeScale 0 a step advances nothing.
    /// </summary>
    public const float FrameSeconds = 0.1f;

    public static void Register()
    {
        // A scene's build index is its position in this list: Start is 0, LevelSelect 1, level01 2
        // and level10 11. LoadScene by name looks the index up here.
        SceneManager.buildList = new[] { "Start", "LevelSelect", "level01", "level02", "level03", "level04", "level05", "level06", "level07", "level08", "level09", "level10" };
        // Removing before adding keeps Build subscribed only once, since Register runs again at
        // the start of every test.
        SceneManager.sceneLoaded -= Build;
        SceneManager.sceneLoaded += Build;
    }

    // Steps frames of game time, as many as the seconds hold.
    public static void Run(float seconds)
    {
        // The frame count is the seconds divided by the frame length, rounded so that a float
        // quotient just off a whole number still counts right: 0.1 s gives 1 frame, 4.5 s gives 45
        // and 174.6 s gives 1746.
        for (var n = 0; n < System.Math.Round(seconds / FrameSeconds); n++)
            Frame.Step(FrameSeconds);
    }

    // The component of that type on the active object named.
    public static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    // The object named touches a trigger of that tag: OnTriggerEnter, as the physics would send it.
    public static void Touch(string name, string tag)
    {
        // A throwaway object carries the tag. The receiver gets its Collider, whose tag property
        // reads that object's tag.
        var other = new GameObject(tag) { tag = tag };
        // GameObject.Find sees only active objects, so naming a hidden or destroyed object throws
        // here on null.
        GameObject.Find(name).SendMessage("OnTriggerEnter", other.AddComponent<Collider>());
        // The object registered itself with the scene when it was built. Destroying it takes it
        // back out, so it never shows among the root objects.
        GameObject.Destroy(other);
    }

    /// <summary>
    /// Each object joins the active scene's list as it is built. A hidden one is skipped by
    /// GameObject.Find and by Frame.Step, which starts and updates only live objects.
    /// </summary>
    static GameObject Obj(string name, bool active = true)
    {
        var g = new GameObject(name);
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// Runs on sceneLoaded, after LoadScene has destroyed the previous scene's objects, and builds
    /// the new scene from its name. Every scene gets a gameController with a hidden loading screen.
    /// </summary>
    static void Build(Scene scene, LoadSceneMode mode)
    {
        var gc = Obj("gameController").AddComponent<gameController>();
        gc.loadingscreen = Obj("loadingscreen", false);
        if (scene.name == "Start")
        {
            gc.startscreen = Obj("startscreen");
            return;
        }
        if (scene.name == "LevelSelect")
        {
            var lm = Obj("levelmanager").AddComponent<levelmanager>();
            // Every public Button field of levelmanager gets its own object, named after the
            // field. Each is set not interactable, because Button otherwise starts interactable.
            foreach (var field in typeof(levelmanager).GetFields())
                if (field.FieldType == typeof(Button))
                {
                    var button = Obj(field.Name).AddComponent<Button>();
                    button.interactable = false;
                    field.SetValue(lm, button);
                }
            return;
        }
        // Every level has this layout.
        gc.onscreen = Obj("onscreen", false);
        gc.pausescreen = Obj("pausescreen", false);
        gc.GameObjective = Obj("GameObjective");
        gc.enemy = Obj("enemies");
        // With the player at the origin, facing the enemies gives a forward of (1, 0, 0).
        gc.enemy.transform.position = new Vector3(5, 0, 0);
        var ads = Obj("testads");
        ads.AddComponent<testads>();
        Obj("chartboost").AddComponent<chartboostscript>();
        var t = Obj("timer").AddComponent<timer>();
        t.OnScreen = gc.onscreen;
        t.levelfailed = Obj("levelfailed", false);
        t.unityadss = ads;
        t.text = Obj("timertext").AddComponent<Text>();

        var prisoner = Obj("prisoner");
        var d = prisoner.AddComponent<dialogue>();
        d.textbox = Obj("dialoguetext").AddComponent<Text>();
        d.uitext = Obj("uitext");
        d.ui = Obj("controls");
        d.cdoor = Obj("cdoor");
        d.odoor = Obj("odoor", false);
        d.box1 = Obj("box1");
        // The prisoner follows from the origin at 2 units a second, which is 0.2 a frame, so it
        // reaches box1 after 50 frames. MoveTowards lands exactly on the target on the last step.
        d.box1.transform.position = new Vector3(0, 0, 10);
        d.box2 = Obj("box2", false);
        d.box3 = Obj("box3", false);
        d.pin = Obj("pin", false);
        d.enemy = Obj("guard");
        d.image1 = Obj("image1", false);
        d.image2 = Obj("image2", false);
        prisoner.AddComponent<triger>();
        var follow = prisoner.AddComponent<FollowTarget>();
        follow.target = d.box1.transform;
        follow.speed = 2;

        var player = Obj("player");
        player.AddComponent<playerlooktowardenemy>().target = gc.enemy.transform;
        var cleared = player.AddComponent<boxcolliderlevelcleared>();
        cleared.unityadsgameobject = ads;
        cleared.onscreen = gc.onscreen;
        cleared.levelcleared = Obj("levelcleared", false);
        // The cleared screen carries its own levelmanager, whose levelbutton1 the example calls
        // after a win.
        cleared.levelcleared.AddComponent<levelmanager>();

        var bags = Obj("punchingbags").AddComponent<punchingBagCheck>();
        bags.pbag1 = Obj("pbag1");
        bags.pbag2 = Obj("pbag2");
        bags.pbag3 = Obj("pbag3");
        // Each bag starts at 100 health. The tests count a bag as beaten once its health is
        // lowered to 10.
        bags.pbag1health = bags.pbag2health = bags.pbag3health = 100;
        bags.item = Obj("item");
        bags.wall1 = Obj("wall1");
        bags.wall2 = Obj("wall2");
        var bag = Obj("singlebag").AddComponent<singlePunchingBag>();
        bag.pbag1 = Obj("bag");
        bag.pbag1health = 100;
        bag.item = Obj("singleitem");

        // The zombies start hidden. Touching zombietrigger with the PLAYERDETECT tag shows them.
        Obj("zombietrigger").AddComponent<MyTriger>().Zombies = Obj("zombies", false);
        var zombie = Obj("zombie");
        // A heal above 0 keeps the watched zombie alive. ZombieDead is handed this object to
        // watch.
        zombie.AddComponent<v_AIController>().heal = 100;
        Obj("zombiewatcher").AddComponent<ZombieDead>().Zombie = zombie;
    }
}
