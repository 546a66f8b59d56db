// The host's part, which Unity plays for the game: it builds each scene from the real classes of src/,
// wires the scripts' fields as the scene files would, and plays the scenes from typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// All state here is static and describes only the current scene: Build replaces named and player
/// on every load, so references taken from them go stale once another scene is built.
/// </summary>
public static class Host
{
    /// <summary>
    /// A scene's build index is its place in this list, so "menu" is 0, "Level 01" is 1, "credits"
    /// 13 and "secretLevel" 14; show prints that index, and LoadScene(int) looks it up here.
    /// </summary>
    static readonly string[] scenes =
    {
        "menu", "Level 01", "Level 02", "Level 03", "Level 04", "Level 05", "Level 06", "Level 07",
        "Level 08", "Level 09", "Level 10", "Level 11", "Level 12", "credits", "secretLevel",
    };

    /// <summary>
    /// When the menu is built, each type gets an object of its own, named after the type; audio is
    /// listed once, which the Single call in Build relies on.
    /// </summary>
    static readonly Type[] menuScripts =
    {
        typeof(menuscript), typeof(lvlselectmenuscript), typeof(changecube), typeof(resetQuestion),
        typeof(codes), typeof(delete), typeof(afterunlock), typeof(audio),
    };

    /// <summary>
    /// Every scene other than menu and credits, secretLevel included, gets one holder object for
    /// each of these types; pushingDown appears exactly once, which Build's Single call requires.
    /// </summary>
    static readonly Type[] levelScripts =
    {
        typeof(gammanag), typeof(End), typeof(restart), typeof(touch), typeof(canJumpT), typeof(canJumpT2),
        typeof(canJumpT3), typeof(canJumpT4), typeof(hint), typeof(hint2lvl5), typeof(hint5), typeof(gatescript),
        typeof(elevatorTrigger), typeof(powerup), typeof(pushingDown), typeof(secret), typeof(secretcube),
        typeof(secretON), typeof(secrettrigger), typeof(somethingS), typeof(firstS), typeof(start),
        typeof(introducingBallScript), typeof(lightScript), typeof(delete), typeof(afterunlock2),
    };

    /// <summary>Fields that name, under another name, the object that another field names.</summary>
    static readonly Dictionary<string, string> sameObject = new()
    {
        ["menuscript.changepanel"] = "changecubes",
        ["resetQuestion.resetQuestionScreen"] = "resetQuestion",
        ["followPlayer.player"] = "Cube",
        ["canJumpT4.cube"] = "Cube",
        ["delete.cam"] = "Camera",
    };

    /// <summary>The scene's objects that fields name, one a name.</summary>
    public static Dictionary<string, GameObject> named;
    /// <summary>
    /// Null in the menu and credits; enter, hit and Ground check it before use.
    /// </summary>
    static GameObject player;

    /// <summary>
    /// Reads one command per line until standard input ends or the game calls Application.Quit.
    /// </summary>
    public static void Main()
    {
        // Start has to come first, because it installs the scene builder and the physics hook that
        // every later frame uses.
        Start();
        string line;
        while (!Application.quitting && (line = Console.ReadLine()) != null) Run(line);
    }

    /// <summary>
    /// The tests call this once per test: the menu is queued again, and the single frame run here
    /// replaces whatever scene was loaded before.
    /// </summary>
    public static void Start()
    {
        SceneManager.buildList = scenes;
        SceneManager.builder = Build;
        Engine.physics = Ground;
        // LoadScene only queues the name. The Frame below builds the menu at its end through
        // LoadPending, which also runs the new scripts' Start, so no menu Update has run when
        // Start returns.
        SceneManager.LoadScene("menu");
        Engine.Frame();
    }

    /// <summary>Runs one typed command; each but wait is followed by one frame.</summary>
    public static void Run(string line)
    {
        // Splits at the first space only, so "load Level 01" keeps "Level 01" whole as its
        // argument; a command with no argument gets "".
        var words = line.Trim().Split(' ', 2);
        var arg = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "wait":
                // Converts seconds into frames of Time.deltaTime: "wait 1" runs 50 frames and
                // "wait 4.4" runs 220. It adds no frame of its own, and a missing or non-numeric
                // argument makes double.Parse throw.
                for (var n = Math.Round(double.Parse(arg, CultureInfo.InvariantCulture) / Time.deltaTime); n > 0; n--) Engine.Frame();
                return;
            // The new scene replaces the old one only at the end of the frame run below.
            case "load": SceneManager.LoadScene(arg); break;
            // A newly held key counts as pressed down for the next frame only, and as held until
            // it is released.
            case "hold": Input.Hold(arg); break;
            case "release": Input.Release(arg); break;
            // Exactly one frame sees the key both held and down, so a press lasts 0.02 s of game
            // time.
            case "press": Input.Hold(arg); Engine.Frame(); Input.Release(arg); return;
            // The argument is a script type and a method name, as in "click menuscript
            // levelSelect".
            case "click": Click(arg.Split(' ')); break;
            // Does nothing when the scene has no InputField; "type" with no text clears the field.
            case "type": if (Find(typeof(InputField)) is InputField field) field.text = arg; break;
            // OnTriggerEnter goes to every script on the object holding the named script. It
            // carries the player's first collider, which is its BoxCollider in levels, or null
            // where there is no player.
            case "enter": if (Script(arg) is { } trigger) Engine.Send(trigger.gameObject, "OnTriggerEnter", player?.GetComponent<Collider>()); break;
            case "hit":
                // An unknown name, or a scene without a player, is ignored without any message.
                if (player != null && named.TryGetValue(arg, out var target))
                    Engine.Send(player, "OnCollisionEnter", new Collision { collider = target.GetComponent<Collider>() });
                break;
            case "show": Show(); break;
            // Like wait and press, an unknown command skips the closing frame.
            default: Console.WriteLine("unknown command: " + line); return;
        }
        // The extra frame lets the command's effects take hold, including a queued scene load.
        Engine.Frame();
    }

    /// <summary>The scene's first component of the type.</summary>
    public static Component Find(Type type) => Engine.objects.Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null);

    /// <summary>
    /// Looks the name up only among the types of the assembly that defines End, and finds a script
    /// even when its object is hidden.
    /// </summary>
    static MonoBehaviour Script(string name)
    {
        var type = typeof(End).Assembly.GetType(name);
        var script = type == null ? null : Find(type) as MonoBehaviour;
        if (script == null) Console.WriteLine("no " + name + " in this scene");
        return script;
    }

    static void Click(string[] words)
    {
        var script = Script(words[0]);
        if (script == null) return;
        // Scripts on hidden objects refuse clicks. For lvlselectmenuscript the method name is
        // mapped to a locker object, "level3" to "lockerlvl3", and a shown locker refuses the
        // click too. Otherwise Engine.Call runs the method, and an unknown method name does
        // nothing.
        if (!script.gameObject.activeSelf) Console.WriteLine(words[0] + " is hidden");
        else if (script is lvlselectmenuscript && named.TryGetValue("locker" + words[1].Replace("level", "lvl"), out var locker) && locker.activeSelf)
            Console.WriteLine(words[1] + " is locked");
        else Engine.Call(script, words[1]);
    }

    /// <summary>
    /// Runs from SceneManager.LoadPending after the old objects are cleared. Menu and credits get
    /// only script holders; every other scene gets the player, the camera and the level objects.
    /// </summary>
    static void Build(string scene)
    {
        Console.WriteLine("scene: " + scene);
        // Reset so that Named never hands out an object from the previous scene.
        named = new();
        player = null;
        if (scene == "menu") Holders(menuScripts).OfType<audio>().Single().gameObject.AddComponent<AudioSource>();
        else if (scene == "credits") Holders(typeof(credits), typeof(second));
        else
        {
            // The player and its components are made before wiring, so fields of the player's own
            // scripts find the Rigidbody, colliders and the rest on Cube itself.
            player = Named("Cube", true);
            foreach (var type in new[] { typeof(Rigidbody), typeof(BoxCollider), typeof(SphereCollider), typeof(MeshFilter), typeof(MeshRenderer),
                         typeof(Animator), typeof(AudioSource), typeof(PlayerMovement), typeof(PlayerCollision), typeof(Score) })
                player.AddComponent(type);
            // Height 1 is the floor level that Ground holds the player on.
            player.transform.position = new Vector3(0, 1, 0);
            var camera = Named("Camera", true);
            camera.AddComponent<Camera>();
            camera.AddComponent<followPlayer>();
            Named("completeLevelUI", false).AddComponent<LevelComplete>();
            // Each tagged object carries its tag and a BoxCollider, so hit and Ground can pass it
            // as a collision's collider.
            Tagged("Ground");
            Body(Tagged("Obstacle")).AddComponent<obstacle>();
            Tagged("ENDLVL9");
            Body(Holders(levelScripts).OfType<pushingDown>().Single().gameObject);
        }
        // Wiring waits until every scripted object exists, so Find can reach them all. The list is
        // copied first because Named adds objects to Engine.objects while wiring runs.
        foreach (var script in Engine.objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList()) Wire(script);
        if (player == null) return;
        // These objects exist only if some level script has a field with that name; otherwise the
        // indexer throws.
        named["point1"].transform.position.x = -3;
        named["point2"].transform.position.x = 3;
        // The same holds here. These three become shown bodies without gravity, so a velocity set
        // on them moves them.
        foreach (var name in new[] { "gate", "wall", "elevatorObject" }) Body(named[name]);
    }

    static List<Component> Holders(params Type[] types) => types.Select(t => new GameObject(t.Name).AddComponent(t)).ToList();

    /// <summary>
    /// The first call for a name decides whether the object is shown. Later calls return the same
    /// object and ignore shown, so a field wired hidden after Tagged has made the object shown
    /// leaves it shown.
    /// </summary>
    static GameObject Named(string name, bool shown)
    {
        if (named.TryGetValue(name, out var found)) return found;
        var created = named[name] = new GameObject(name);
        created.SetActive(shown);
        return created;
    }

    static GameObject Tagged(string name)
    {
        var o = Named(name, true);
        o.tag = name;
        o.AddComponent<BoxCollider>();
        return o;
    }

    /// <summary>A shown body that moves only when pushed.</summary>
    static GameObject Body(GameObject o)
    {
        // Shows even an object that wiring created hidden.
        o.SetActive(true);
        // Engine's step then moves the body only by its velocity.
        o.AddComponent<Rigidbody>().useGravity = false;
        return o;
    }

    /// <summary>
    /// Fills a script's reference fields: a game script by its type, anything else by the field's
    /// name; a component field takes the script's own object's component where it holds one.
    /// </summary>
    static void Wire(MonoBehaviour script)
    {
        // Only public instance fields are filled; fields of other kinds, such as numbers and
        // strings, keep their values.
        foreach (var field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            var type = field.FieldType;
            // The lookup key is the type plus the field name. For example, delete's cam field gets
            // the object "Camera", while a field named cam in another script gets an object named
            // "cam".
            var name = sameObject.GetValueOrDefault(script.GetType().Name + "." + field.Name, field.Name);
            // A script field takes the scene's first script of its type, or null when the scene
            // has none.
            if (typeof(MonoBehaviour).IsAssignableFrom(type)) field.SetValue(script, Find(type));
            else if (type == typeof(GameObject)) field.SetValue(script, Named(name, false));
            else if (typeof(Component).IsAssignableFrom(type))
            {
                // Transform is excluded because every object has one, so a Transform field always
                // points to the named object, which is created shown.
                var owner = type != typeof(Transform) && script.gameObject.GetComponent(type) != null ? script.gameObject : Named(name, true);
                field.SetValue(script, owner.GetComponent(type) ?? owner.AddComponent(type));
            }
            else if (typeof(UnityEngine.Object).IsAssignableFrom(type))
            {
                // An asset is a fresh empty object named after its field; that is the name show
                // prints and the tests compare, for a material for example.
                var asset = (UnityEngine.Object)Activator.CreateInstance(type);
                asset.name = field.Name;
                field.SetValue(script, asset);
            }
        }
    }

    /// <summary>
    /// Runs as Engine.physics after each frame's movement. The floor spans x from -5 to 5 at height
    /// 1: a player at y 0.98 with x 2 is set back to 1, while one at x 6 keeps falling.
    /// </summary>
    static void Ground()
    {
        if (player == null) return;
        var body = player.GetComponent<Rigidbody>();
        if (Math.Abs(body.position.x) > 5 || body.position.y > 1) return;
        player.transform.position.y = 1;
        // Only downward speed is cleared, so upward speed from a jump made this frame survives.
        body.velocity.y = Math.Max(body.velocity.y, 0);
        // Sent on every frame the player stands, with the Ground object's collider.
        Engine.Send(player, "OnCollisionStay", new Collision { collider = named["Ground"].GetComponent<Collider>() });
    }

    /// <summary>
    /// Lists only shown objects, each with the details its components hold.
    /// </summary>
    static void Show()
    {
        var scene = SceneManager.GetActiveScene();
        Console.WriteLine(scene.name + " (" + scene.buildIndex + ")");
        foreach (var o in Engine.objects.Where(o => o.activeSelf))
        {
            var parts = new List<string> { o.name };
            if (o.GetComponent<Text>() is { } text) parts.Add("\"" + text.text + "\"");
            if (o.GetComponent<Image>() is { sprite: { } sprite }) parts.Add("sprite " + sprite.name);
            if (o.GetComponent<Button>() is { interactable: false }) parts.Add("locked");
            if (o.GetComponent<Rigidbody>() is { } body) parts.Add("at " + body.position);
            if (o.GetComponent<MeshFilter>() is { mesh: { } mesh }) parts.Add("mesh " + mesh.name);
            if (o.GetComponent<MeshRenderer>() is { material: { } material }) parts.Add("material " + material.name);
            Console.WriteLine("  " + string.Join(" ", parts));
        }
        // The scene's first camera; menu and credits have none.
        var camera = (Camera)Find(typeof(Camera));
        Console.WriteLine("fog " + RenderSettings.fogDensity.ToString(CultureInfo.InvariantCulture) + (camera == null ? "" : ", background " + camera.backgroundColor));
        // Prints the saved file's raw key=value lines.
        if (File.Exists(PlayerPrefs.path)) Console.WriteLine("saved: " + string.Join(" ", File.ReadAllLines(PlayerPrefs.path)));
    }
}
