// The host: it plays the engine's part on the stand-in engine. It builds each scene that
// Application.LoadLevel names (Scenes.cs), runs the frames at a fixed rate, and takes typed
// commands, one a line, printing what a player would see.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
    /// <summary>
    /// Each Frame advances the engine by this many seconds, and wait divides by it to count frames.
    /// </summary>
    const float frameTime = 0.02f;
    /// <summary>
    /// Printed in place of the message when a command throws IndexOutOfRangeException, which a
    /// missing argument word or an unknown command (the default case) raises.
    /// </summary>
    const string usage = "commands: tap|down|up NAME [TAG], key|keyup KEY, tilt X, enter|exit TRIGGER OBJECT, wait SECONDS, show, prefs, where NAME";
    /// <summary>
    /// The name last passed to the scene builder, reported by show.
    /// </summary>
    static string scene;
    /// <summary>
    /// Counts scene builds so that Frame can tell whether a step loaded a scene.
    /// </summary>
    static int loads;

    static void Main(string[] args)
    {
        // Invariant culture makes float.Parse read "0.5" and printed vectors use a dot, whatever
        // the machine's locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Application.platform = RuntimePlatform.Android;
        // Records the name and bumps loads before building, so the count changes during the very
        // step that loads.
        Engine.sceneBuilder = name =>
        {
            scene = name;
            loads++;
            Console.WriteLine("scene " + name);
            Scenes.Build(name);
        };
        if (args.Length > 0)
        {
            // A start at a named scene, maybe past the menu, has the first-run lock table that the menu makes.
            CommonFunc.savePlayerData();
            // Reads every lock flag into CommonFunc's dictionary, whose getter indexes it directly
            // and would throw on a key never read.
            CommonFunc.getPlayerData();
        }
        Engine.Load(args.Length > 0 ? args[0] : "intro");
        // Runs before the first command, so the starting scene's scripts have started by the time
        // input is read.
        Frame();
        string line;
        // Null marks the end of input, so a piped command file ends the run.
        while ((line = Console.ReadLine()) != null)
        {
            if (Console.IsInputRedirected)
            {
                // Echoed only when input is piped, so a transcript shows each command above its
                // output.
                Console.WriteLine("> " + line);
            }
            // Blank lines give no words and are skipped below.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (words.Length > 0)
                {
                    Command(words);
                }
            }
            catch (Exception e)
            {
                // A failing command is reported and the loop reads the next line; the failed
                // command runs no closing frame.
                Console.WriteLine("error: " + (e is IndexOutOfRangeException ? usage : e.Message));
            }
        }
    }

    // One frame; a scene loaded in it gets one more, in which its scripts start.
    static void Frame()
    {
        // Compared after the step: a change means the step loaded a scene.
        int before = loads;
        Engine.Step(frameTime);
        if (loads != before)
        {
            // Recursive, so a scene that loads another in its first frame gets a frame too.
            Frame();
        }
    }

    static void Command(string[] words)
    {
        // Optional third word; it narrows tap, down and up to buttons with that tag.
        string tag = words.Length > 2 ? words[2] : null;
        switch (words[0])
        {
            case "tap":
                ObserverCollider button = Button(words[1], tag);
                // Held for one frame, then released; the release gets its own frame at the end of
                // Command.
                button.Touch(true);
                Frame();
                button.Touch(false);
                break;
            case "down":
            case "up":
                // Only one side of the touch, so a button can stay held across wait and other
                // commands.
                Button(words[1], tag).Touch(words[0] == "down");
                break;
            case "key":
                // Enum.Parse throws ArgumentException on a name that is not a KeyCode, and its
                // message is printed.
                Input.PressKey(Enum.Parse<KeyCode>(words[1]));
                break;
            case "keyup":
                Input.ReleaseKey(Enum.Parse<KeyCode>(words[1]));
                break;
            case "tilt":
                Input.acceleration = new Vector3(float.Parse(words[1]), 0, -1);
                break;
            case "enter":
            case "exit":
                // The engine tells both objects, each with the other's collider.
                GameObject trigger = Shown(words[1]), other = Shown(words[2]);
                string message = words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit";
                // Both names are looked up first, so a bad one sends neither message.
                trigger.SendMessage(message, other.GetComponent<Collider>());
                other.SendMessage(message, trigger.GetComponent<Collider>());
                break;
            case "wait":
                // Stops at 1 because Command's closing frame makes up the last one: wait 1 gives
                // round(1 / 0.02) = 50, so 49 frames here and one more after.
                for (int frames = (int)Math.Round(float.Parse(words[1]) / frameTime); frames > 1; frames--)
                {
                    Frame();
                }
                break;
            case "show":
                Console.WriteLine("scene " + scene + ", banner " + (AdNetwork.bannerShown ? "up" : "down"));
                // Root objects only; Show descends to the children and skips inactive subtrees.
                foreach (GameObject root in Engine.objects.Where(o => o.transform.parent == null))
                {
                    Show(root, "");
                }
                break;
            case "prefs":
                foreach (var pref in PlayerPrefs.all)
                {
                    Console.WriteLine(pref.Key + "=" + pref.Value);
                }
                break;
            case "where":
                // The rest of the line is joined back, so names with spaces such as "Main Camera"
                // work.
                GameObject shown = Shown(string.Join(" ", words.Skip(1)));
                Console.WriteLine(shown.name + " at " + shown.transform.position + " facing " + shown.transform.eulerAngles.y.ToString("F1"));
                break;
            default:
                // Sends an unknown command to the usage text.
                throw new IndexOutOfRangeException();
        }
        // Every successful command ends on a frame, so its effects are in place before the next
        // line is read.
        Frame();
    }

    static ObserverCollider Button(string name, string tag)
    {
        // Names repeat across pages (level buttons are all "0", "1" and so on), so the tag and the
        // active check pick the one in view, as in "tap 3 rblevel"; the first match in
        // Engine.objects wins.
        GameObject button = Engine.objects.FirstOrDefault(o => o.name == name && (tag == null || o.tag == tag) && o.activeInHierarchy && o.GetComponent<ObserverCollider>() != null);
        if (button == null)
        {
            // Thrown as ArgumentException so that the main loop prints this message rather than
            // usage.
            throw new ArgumentException("no button " + name + " is shown");
        }
        return button.GetComponent<ObserverCollider>();
    }

    static GameObject Shown(string name)
    {
        GameObject shown = GameObject.Find(name);
        if (shown == null)
        {
            throw new ArgumentException("nothing named " + name + " is shown");
        }
        return shown;
    }

    // The active objects as a tree: buttons, tags, texts with their colour, and sounds playing.
    static void Show(GameObject shown, string indent)
    {
        // An inactive object hides its whole subtree from the listing.
        if (!shown.activeInHierarchy)
        {
            return;
        }
        TextMesh mesh = shown.GetComponent<TextMesh>();
        GUIText text = shown.GetComponent<GUIText>();
        AudioSource sound = shown.audio;
        // Each part appears only when it applies: the tag unless "Untagged", the button marker,
        // TextMesh text with its colour, GUIText text, and the clip of a playing sound.
        Console.WriteLine(indent + shown.name
            + (shown.tag != "Untagged" ? " [" + shown.tag + "]" : "")
            + (shown.GetComponent<ObserverCollider>() != null ? " (button)" : "")
            + (mesh != null ? " \"" + mesh.text + "\" " + mesh.color : "")
            + (text != null ? " \"" + text.text + "\"" : "")
            + (sound != null && sound.isPlaying ? " (playing " + sound.clip?.name + ")" : ""));
        // Children are found by scanning every object, so they print in Engine.objects order.
        foreach (GameObject child in Engine.objects.Where(o => o.transform.parent == shown.transform))
        {
            Show(child, indent + "  ");
        }
    }
}
