/*
 * Build is the loader that Host.Boot hands to Application.LoadLevel: it empties the button table,
 * prints the load, then makes the objects for index 0 to 3 and fills the scripts' fields as the
 * Inspector would. Other indexes build nothing. Each object joins the loaded scene as it is
 * constructed, and each script's Awake runs inside AddComponent, so fields set afterwards are
 * still unset in Awake. Start waits for the first frame, so those fields are set by then. Buttons
 * record the script methods that Program.Run's press and release commands call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code, as the Inspector would; there are no scene files. The
/// indexes follow the build order of the scripts' own LoadLevel(buildIndex + 1) calls.
/// </summary>
public static class Scenes {
    /// <summary>
    /// The loaded scene's buttons by name: what a pointer's press and release on each call.
    /// </summary>
    public static Dictionary<string, (Action press, Action release)> buttons = new Dictionary<string, (Action, Action)>();

    public static void Build(int index)
    {
        // Cleared first so that the previous scene's buttons, whose scripts were unloaded, can no
        // longer be pressed.
        buttons.Clear();
        Console.WriteLine("scene " + index + " loaded");
        switch (index)
        {
            case 0: Logo(); break;
            case 1: Instructions(); break;
            case 2: Menu(); break;
            case 3: Level1(); break;
        }
    }

    static void Logo()
    {
        scene1 intro = new GameObject("Logo Intro").AddComponent<scene1>();
        intro.jackBg = new GameObject("Background").AddComponent<Image>();
        intro.logoCompany = new GameObject("Logo").AddComponent<Image>();
        intro.text1 = new GameObject("Text").AddComponent<Text>();
        Music();
    }

    static void Instructions()
    {
        instrcutions intro = new GameObject("Instructions").AddComponent<instrcutions>();
        intro.gameObject.AddComponent<AudioSource>();
        // The name is what AudioSource.PlayOneShot prints, as "(sound) gulat", which the tests
        // look for.
        intro.gulat = new AudioClip { name = "gulat" };
        for (int i = 1; i <= 7; i++)
        {
            // The field names are built in the loop, so they go through Set rather than plain
            // assignment.
            Set(intro, "text" + i, new GameObject("Text" + i).AddComponent<Text>());
        }
    }

    static void Menu()
    {
        scene2 menu = new GameObject("Menu").AddComponent<scene2>();
        // Menu buttons act on press only; null leaves their release doing nothing.
        menu.button1 = AddButton("Start", menu.startGame, null);
        menu.button2 = AddButton("Quit", menu.quitGame, null);
    }

    /// <summary>
    /// The objects are named as the scripts look them up; the other names are the host's own.
    /// </summary>
    static void Level1()
    {
        // Solid gives jack a BoxCollider2D before the CircleCollider2D below, so
        // GetComponent<BoxCollider2D> on jack finds that box.
        GameObject jack = Solid("jack");
        jack.tag = "jack";
        jack.transform.position = new Vector3(-10, 1, 0);
        jack.AddComponent<Animator>();
        jack.AddComponent<Rigidbody2D>();
        jack.AddComponent<CircleCollider2D>();
        jack.AddComponent<AudioSource>();
        jackControl control = jack.AddComponent<jackControl>();
        control.speedX = 5;
        control.jumpSpeedY = 500;

        GameObject camera = new GameObject("Main Camera");
        // The camera starts at depth -10, which the tests expect it to keep while it follows jack.
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<cameraControl>().playerJack = jack.transform;

        GameObject death = new GameObject("Death Sprite");
        // The death sprite starts hidden; a death turns its renderer on.
        death.AddComponent<SpriteRenderer>().enabled = false;
        death.AddComponent<deathHaha>();

        Solid("ground").tag = "ground";
        Solid("Tile (32)");
        Body(Solid("Falling Floor 1"), true).AddComponent<fallingFloor>();
        Body(Solid("Falling Floor 2"), true).AddComponent<fallingFloor2>();
        Body(Solid("Falling Floor 3"), true).AddComponent<fallingFloor3>();
        Solid("Tile (18)");
        // These colliders start disabled, so Host.Contact reports no hit on them until a script
        // enables them.
        HiddenCollider(0).AddComponent<enableCollider>();
        HiddenCollider(1).AddComponent<enableCollide1>();
        HiddenCollider(2).AddComponent<enableCollide2>();
        HiddenCollider(3).AddComponent<enableCollide3>();
        HiddenCollider(4).AddComponent<enableCollide4>();
        Solid("horizontal boundary");
        Solid("Skeleton1");
        Solid("Skeleton2");

        GameObject trap = Solid("Falling Trap");
        trap.tag = "fallingTrap";
        trap.transform.position = new Vector3(-10, 5, 0);
        Body(trap, true);
        trap.AddComponent<trapControl>();

        GameObject block = Solid("Hidden Block");
        block.transform.position = new Vector3(-10, 4, 0);
        block.AddComponent<SpriteRenderer>().enabled = false;
        block.AddComponent<hidingTrap>();

        Solid("Spikes").AddComponent<killPlayer>();
        new GameObject("Level Manager").AddComponent<levelManager>();
        Trigger("Exit").AddComponent<nextScene>();

        // Solid's box collider comes first and stays solid, so GetComponent hands it to
        // platformCollider. The second box is the trigger that Host.Trigger picks, while
        // Host.Contact pairs only the first.
        GameObject platform = Solid("Platform");
        collisionTrigger oneWay = platform.AddComponent<collisionTrigger>();
        Set(oneWay, "platformCollider", platform.GetComponent<BoxCollider2D>());
        BoxCollider2D platformTrigger = platform.AddComponent<BoxCollider2D>();
        platformTrigger.isTrigger = true;
        Set(oneWay, "platformTrigger", platformTrigger);

        Body(Solid("Box"), false).AddComponent<level1_boxTrap1>();
        Trigger("Final Trap").AddComponent<finalTrap>();

        // Left and Right stop movement on release and Slide ends the slide on release; the other
        // buttons act on press only.
        gameMenu menu = new GameObject("Game Menu").AddComponent<gameMenu>();
        AddButton("Pause", menu.pauseGame, null);
        AddButton("Quit", menu.quitGame, null);
        AddButton("Left", control.moveLeft, control.stopMovemet);
        AddButton("Right", control.moveRight, control.stopMovemet);
        AddButton("Jump", control.jackJump, null);
        AddButton("Slide", control.jackSlide, control.jackSlideStop);

        new GameObject("Checkpoint").AddComponent<checkpoints>();
        new GameObject("Jack Death").AddComponent<jackDeath>();
        new GameObject("Moving Tiles").AddComponent<movingTiles>();
        Music();
    }

    /// <summary>
    /// The persistent music object; every scene that holds it brings a new copy on each load.
    /// </summary>
    static void Music()
    {
        // Tests count objects with this tag through FindGameObjectsWithTag after a reload.
        GameObject music = new GameObject("Music");
        music.tag = "BIG BRO SAM";
        music.AddComponent<AudioSource>();
        music.AddComponent<gogopowerranger>();
    }

    static GameObject Solid(string name)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<BoxCollider2D>();
        return go;
    }

    static GameObject Trigger(string name)
    {
        // The one collider that Solid made becomes the trigger, so these objects have no solid
        // collider.
        GameObject go = Solid(name);
        go.GetComponent<BoxCollider2D>().isTrigger = true;
        return go;
    }

    static GameObject HiddenCollider(int number)
    {
        GameObject go = Solid("Hidden Collider " + number);
        go.GetComponent<BoxCollider2D>().enabled = false;
        return go;
    }

    static GameObject Body(GameObject go, bool kinematic)
    {
        go.AddComponent<Rigidbody2D>().isKinematic = kinematic;
        return go;
    }

    static Button AddButton(string name, Action press, Action release)
    {
        // The indexer replaces a same-named entry. The Button component does nothing, and presses
        // reach the scripts only through this table.
        buttons[name] = (press, release);
        return new GameObject(name).AddComponent<Button>();
    }

    /// <summary>
    /// Sets a public or [SerializeField] field by name, as the Inspector does.
    /// </summary>
    static void Set(object target, string field, object value)
    {
        // A field name that the target's type lacks makes GetField return null, and the call then
        // throws; private fields declared only in a base class are not found either.
        target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).SetValue(target, value);
    }
}
