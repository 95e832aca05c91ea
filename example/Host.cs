// The host's part: starts the engine's stand-in at Logo, as the Android player does (or as the editor
// with --editor), and turns typed commands, one a line, into input and frames until the game quits.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Turns console commands into input and frames; each command that acts runs at least one frame,
/// and replies go to standard output.
/// </summary>
public static class Host
{
    public static void Main(string[] args)
    {
        // The flag may stand anywhere among the arguments; it makes Application.isEditor true.
        Start(args.Contains("--editor"));
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null) Run(line);
    }

    /// <summary>
    /// Boot also clears input, time, PlayerPrefs and the social platform, so calling Start again
    /// begins a fresh run.
    /// </summary>
    public static void Start(bool editor) => Engine.Boot(Scenes.All, "Logo", editor);

    public static void Run(string line)
    {
        // Empty entries are dropped, so "click  Main   GUI" gives the rest "Main GUI", with runs
        // of spaces in a name collapsed to one.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        var rest = string.Join(" ", words.Skip(1));
        switch (words[0])
        {
            case "wait":
                // "wait 1" runs round(1 / 0.02) = 50 frames, while "wait 0.001" or a negative time
                // gives 0 or less and is raised to one frame.
                if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
                    Console.WriteLine("wait needs seconds");
                else Frames(Math.Max(1, Engine.Frames(seconds)));
                break;
            case "tap":
                Tap(null);
                break;
            case "click":
                var target = GameObject.Find(rest);
                if (target == null) Console.WriteLine("no object " + rest);
                else Tap(target);
                break;
            case "back":
                Engine.escape = true;
                Frames(1);
                break;
            case "hit":
                var ship = GameObject.Find("Ship");
                // Only the Ship's scripts receive OnCollisionEnter2D, with the first active object
                // of that tag named as the other body.
                var other = GameObject.FindWithTag(rest);
                if (ship == null || other == null) Console.WriteLine("no ship or no object tagged " + rest);
                else Touch(ship, "OnCollisionEnter2D", new Collision2D { gameObject = other });
                break;
            case "pass":
                // Without an active Ship, x is null and every comparison with it is false, so gap
                // stays null.
                var x = GameObject.Find("Ship")?.transform.position.x;
                // The nearest active obstacle at or ahead of the ship's x gets the trigger
                // message, with no argument.
                var gap = Engine.Objects.Where(o => o.activeSelf && o.tag == "obstacle" && o.transform.position.x >= x)
                                        .OrderBy(o => o.transform.position.x).FirstOrDefault();
                if (gap == null) Console.WriteLine("no ship or no obstacle ahead");
                else Touch(gap, "OnTriggerEnter2D", null);
                break;
            case "show":
                foreach (var name in words.Skip(1))
                    Console.WriteLine(GameObject.Find(name) is GameObject named ? Show(named) : "no object " + name);
                if (words.Length == 1)
                    foreach (var shown in Engine.Objects.ToList()) Console.WriteLine(Show(shown));
                break;
            default:
                Console.WriteLine("unknown command " + words[0]);
                break;
        }
    }

    static void Frames(int count)
    {
        // Stops once the game quits, so a long wait ends there.
        for (var i = 0; i < count && !Engine.quit; i++) Engine.Frame();
    }

    static void Tap(GameObject target)
    {
        // The engine clears input after each frame, so press and release need two frames, and the
        // target gets OnMouseUpAsButton in the second.
        Engine.press = true;
        Frames(1);
        Engine.release = true;
        Engine.clicked = target;
        Frames(1);
    }

    static void Touch(GameObject target, string message, object value)
    {
        // The scripts get the message outside a frame, and the frame after lets them react in
        // Update.
        target.SendMessage(message, value);
        Frames(1);
    }

    static string Show(GameObject o)
    {
        var p = o.transform.position;
        var line = $"{o.name}: active {o.activeSelf}, position ({N(p.x)}, {N(p.y)}, {N(p.z)})";
        var renderer = o.GetComponent<Renderer>();
        // SpriteRenderer is tested first because it is also a Renderer.
        if (renderer is SpriteRenderer sprite)
            line += $", sprite {sprite.sprite?.name}, alpha {N(sprite.color.a)}, enabled {sprite.enabled}";
        else if (renderer != null)
            line += $", texture offset ({N(renderer.material.mainTextureOffset.x)}, {N(renderer.material.mainTextureOffset.y)})";
        if (o.GetComponent<AudioSource>() is AudioSource audio)
            line += $", playing {audio.isPlaying}, volume {N(audio.volume)}";
        if (o.GetComponent<Rigidbody2D>() is Rigidbody2D body)
            line += $", velocity ({N(body.velocity.x)}, {N(body.velocity.y)}), kinematic {body.isKinematic}";
        if (o.GetComponent<GUITexture>() is GUITexture texture)
            line += $", alpha {N(texture.color.a)}, enabled {texture.enabled}";
        return line;
    }

    /// <summary>
    /// Two decimals at most, with trailing zeros dropped: 2 prints "2" and -0.333 prints "-0.33".
    /// </summary>
    static string N(float value) => value.ToString("0.##", CultureInfo.InvariantCulture);
}
