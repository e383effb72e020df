/*
 * Reads standard input a line at a time and hands each line to Run, which takes the first word as
 * the command and the rest as its argument. Waits run whole frames through Host.Frame, and keys go
 * to the stub input. Press and release call the loaded scene's entries in Scenes.buttons, and
 * contact commands take two object names that Find looks up. Main boots at scene index 0 and
 * checks Host.quit before each read, so a quit during one line ends the loop before the next line
 * is read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The game's start: a console host that plays the scenes from typed lines, one per line on
/// standard input, until the input ends or the game quits. The README lists the commands.
/// </summary>
public static class Program {
    const float frameLength = 0.02f;

    static void Main()
    {
        Host.Boot(Scenes.Build, 0);
        string line;
        while (!Host.quit && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    /// <summary>
    /// Plays one typed line; an error, the scripts' own included, prints one line and the game
    /// goes on, as Unity's console does.
    /// </summary>
    public static void Run(string line)
    {
        // Only the first space splits, so "hit jack, Tile (32)" gives the command hit and the
        // argument "jack, Tile (32)" with its spaces kept.
        string[] words = line.Trim().Split(' ', 2);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        try
        {
            switch (words[0])
            {
                case "":
                    break;
                case "wait":
                    // Seconds are parsed with a dot whatever the machine's culture, then rounded
                    // to whole frames: 0.3 / 0.02 gives 15, while 0.005 rounds to 0 and, like a
                    // negative time, runs no frame.
                    for (int frames = (int)Math.Round(float.Parse(argument, CultureInfo.InvariantCulture) / frameLength); frames > 0; frames--)
                    {
                        Host.Frame(frameLength);
                    }
                    break;
                case "down":
                    Host.Press(Enum.Parse<KeyCode>(argument));
                    break;
                case "up":
                    Host.Release(Enum.Parse<KeyCode>(argument));
                    break;
                case "press":
                    Button(argument).press();
                    break;
                case "release":
                    // Buttons made without a release action hold null here, so releasing them does
                    // nothing.
                    Button(argument).release?.Invoke();
                    break;
                case "hit":
                    // For enter and exit the second name must be the object that has the trigger
                    // collider.
                    Host.Collide(Find(argument, 0), Find(argument, 1));
                    break;
                case "leave":
                    Host.Separate(Find(argument, 0), Find(argument, 1));
                    break;
                case "enter":
                    Host.TriggerEnter(Find(argument, 0), Find(argument, 1));
                    break;
                case "exit":
                    Host.TriggerExit(Find(argument, 0), Find(argument, 1));
                    break;
                case "show":
                    Console.WriteLine(Show(Find(argument, 0)));
                    break;
                default:
                    Console.WriteLine("error: no command " + words[0]);
                    break;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("error: " + e.Message);
        }
    }

    static (Action press, Action release) Button(string name)
    {
        if (!Scenes.buttons.TryGetValue(name, out var button))
        {
            throw new ArgumentException("no button " + name);
        }
        return button;
    }

    /// <summary>
    /// The object named at that place in a list such as "jack, ground".
    /// </summary>
    static GameObject Find(string names, int place)
    {
        string[] list = names.Split(',');
        // A missing place, as in "hit jack" with no comma, looks up the empty name, which no built
        // object carries, so the call throws.
        string name = place < list.Length ? list[place].Trim() : "";
        return GameObject.Find(name) ?? throw new ArgumentException("no object " + name);
    }

    static string Show(GameObject go)
    {
        // Name, position and scale come first, then one part for each kind of component present,
        // in this order, then the active scene and time scale.
        List<string> parts = new List<string> { go.name, "position " + go.transform.position, "scale " + go.transform.localScale };
        Rigidbody2D body = go.GetComponent<Rigidbody2D>();
        if (body != null)
        {
            parts.Add($"velocity {body.velocity}, kinematic {body.isKinematic}, gravityScale {body.gravityScale}, constraints {body.constraints}");
        }
        SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
        if (sprite != null)
        {
            parts.Add("renderer " + OnOff(sprite.enabled));
        }
        foreach (Collider2D collider in go.GetComponents<Collider2D>())
        {
            // Each collider gets its own part, so the platform shows its solid collider and then
            // its trigger.
            parts.Add((collider.isTrigger ? "trigger " : "collider ") + OnOff(collider.enabled));
        }
        Graphic graphic = go.GetComponent<Graphic>();
        if (graphic != null)
        {
            parts.Add("alpha " + graphic.canvasRenderer.GetAlpha());
        }
        Animator animator = go.GetComponent<Animator>();
        if (animator != null)
        {
            parts.Add($"state {animator.GetInteger("state")}, slide {animator.GetBool("slide")}");
        }
        jackControl jack = go.GetComponent<jackControl>();
        if (jack != null)
        {
            parts.Add("isDead " + jack.isDead);
        }
        parts.Add($"scene {SceneManager.GetActiveScene().buildIndex}, timeScale {Time.timeScale}");
        return string.Join(", ", parts);
    }

    static string OnOff(bool on)
    {
        return on ? "on" : "off";
    }
}
