// The start, doing the engine's part: builds the scenes as their scene files would, with the fields
// that the editor sets, and runs the frame loop in fixed steps of 0.02 s of game time.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Frames run since the last Load: 0 makes Frame call Start first, and the count also sets
    /// Time.time.
    /// </summary>
    static int frames;

    public static void Main(string[] args)
    {
        string scene = "menu";
        Load(scene);
        Frame(0);
        // One menu frame runs, then the press is made at once in place of a click, which asks for
        // the game scene that the loop below loads.
        Find<button>().PressButton();
        while (scene != "gameover")
        {
            // A first argument of "2" gives the right paddle to a second player. Once "gameover"
            // is loaded, the do-while still runs one frame for its scripts before both loops end.
            Load(scene = SceneManager.asked, args.Length > 0 && args[0] == "2");
            do
            {
                // Redirected input gives one character per frame; end of input (-1), newlines and
                // other keys all mean no movement.
                int key = Console.IsInputRedirected ? Console.Read() : 0;
                Frame(key switch { 'w' => 1, 's' => -1, _ => 0 }, key switch { 'o' => 1, 'l' => -1, _ => 0 });
            }
            while (SceneManager.asked == null && scene != "gameover");
        }
    }

    public static void Load(string scene, bool twoPlayers = false)
    {
        // Clearing pending coroutines and setting frames back to 0 starts the scene fresh, so its
        // Start calls run on the next Frame.
        GameObject.live.Clear();
        MonoBehaviour.waiting.Clear();
        SceneManager.asked = null;
        Time.time = frames = 0;
        Console.WriteLine("scene " + scene);
        if (scene == "menu")
        {
            new GameObject("menu").AddComponent<introsound>().intro = new GameObject("intro music").AddComponent<AudioSource>();
            new GameObject("start").AddComponent<button>();
            return;
        }
        if (scene == "gameover")
        {
            new GameObject("gameover").AddComponent<exitbgm>().exit = new GameObject("exit music").AddComponent<AudioSource>();
            new GameObject("result").AddComponent<result>();
            return;
        }
        // Walls are 20 thick at y ±340 and x ±610, so their inner edges lie at ±330 and ±600.
        Box("wall1", 0, 340, 1240, 20);
        Box("wall2", 0, -340, 1240, 20);
        Box("wall3", 610, 0, 20, 700);
        Box("wall4", -610, 0, 20, 700);
        var b1 = Box("board1", -562, -126, 20, 150);
        var b2 = Box("board2", 562, -126, 20, 150);
        var ball = Box("ball", -100, 0, 20, 20);
        // Only the paddles and the ball get a Rigidbody2D, so Frame never moves the walls.
        foreach (var o in new[] { b1, b2, ball }) o.AddComponent<Rigidbody2D>();
        b1.AddComponent<board1script>().speed = 400;
        if (twoPlayers) b2.AddComponent<board2script>().speed = 400;
        else { var ai = b2.AddComponent<aicontrol>(); ai.movespeed = 300; ai.ball = ball; }
        var move = ball.AddComponent<ballMovement>();
        move.movementspeed = 400; move.extraspeed = 40; move.maxspeed = 400;
        move.b1 = b1; move.b2 = b2;
        var scr = new GameObject("score").AddComponent<scorecontroller>();
        scr.maxscore = 5;
        (scr.goforp1 = new GameObject("player 1")).AddComponent<Text>();
        (scr.goforp2 = new GameObject("player 2")).AddComponent<Text>();
        var col = ball.AddComponent<collisioncontrol>();
        col.move = move; col.scr = scr;
        var sound = ball.AddComponent<soundcontrol>();
        sound.boardtrack = new GameObject("board sound").AddComponent<AudioSource>();
        sound.walltrack = new GameObject("wall sound").AddComponent<AudioSource>();
    }

    static GameObject Box(string name, float x, float y, float width, float height)
    {
        var o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        o.AddComponent<Collider2D>().bounds.size = new Vector3(width, height, 0);
        return o;
    }

    public static void Frame(float vertical, float vertical2 = 0)
    {
        Input.axes["Vertical"] = vertical;
        Input.axes["Vertical2"] = vertical2;
        // The component list is taken once, at the start of the frame.
        var scripts = GameObject.live.SelectMany(o => o.components).ToList();
        if (frames++ == 0) scripts.ForEach(s => Call(s, "Start"));
        scripts.ForEach(s => Call(s, "FixedUpdate"));
        foreach (var body in scripts.OfType<Rigidbody2D>())
        {
            var was = body.transform.position;
            // At 400 units/s a body moves 8 units a frame.
            body.transform.position = new Vector3(was.x + body.velocity.x * 0.02f, was.y + body.velocity.y * 0.02f, was.z);
            var box = body.GetComponent<Collider2D>();
            // Only the first overlapping collider counts; the move is undone, only the y velocity
            // is flipped, and the body's components get OnCollisionEnter2D with what was hit.
            var hit = scripts.OfType<Collider2D>().FirstOrDefault(c => c != box && Overlap(box, c));
            if (hit == null) continue;
            body.transform.position = was;
            body.velocity.y = -body.velocity.y;
            foreach (var s in body.gameObject.components)
                Call(s, "OnCollisionEnter2D", new Collision2D { gameObject = hit.gameObject, collider = hit });
        }
        scripts.ForEach(s => Call(s, "Update"));
        // Time is set after the scripts run, so during frame n they see (n-1)*0.02 s; Resume then
        // wakes the coroutines that are due.
        Time.time = frames * 0.02f;
        MonoBehaviour.Resume();
    }

    /// <summary>
    /// Centred boxes overlap when closer than half their summed sizes on both axes; the test is
    /// strict, so a 20-wide ball 20 units from a 20-wide paddle does not touch it.
    /// </summary>
    static bool Overlap(Collider2D a, Collider2D b)
    {
        Vector3 p = a.transform.position, q = b.transform.position;
        return Math.Abs(p.x - q.x) < (a.bounds.size.x + b.bounds.size.x) / 2 && Math.Abs(p.y - q.y) < (a.bounds.size.y + b.bounds.size.y) / 2;
    }

    /// <summary>
    /// Methods that a component lacks are skipped.
    /// </summary>
    static void Call(object script, string message, params object[] args) =>
        script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);

    public static T Find<T>() => GameObject.live.SelectMany(o => o.components).OfType<T>().First();
}
