// The start: plays the Unity engine's part. It loads the scene "Main", runs a frame, then turns each line of
// standard input into frames, touches, the back key and collisions, until quit, the end of the input or Application.Quit().
using System;
using System.Linq;
using UnityEngine;

public static class Program {
    public static void Main() {
        Start();
        string line;
        // Stops when Application.Quit has set Engine.quit, when standard input ends (ReadLine
        // gives null), or on a line that is "quit" once trimmed; the quit flag is checked first,
        // so no further line is read after a quit.
        while (!Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit") {
            Command(line);
        }
    }

    /// <summary>
    /// Scenes and prefabs must be registered before the load, since Engine.Load calls
    /// scenes["Main"] directly; the first frame then runs each script's Start and its OnGUI, so
    /// GUI.drawn already holds the menu when the first command arrives.
    /// </summary>
    public static void Start() {
        Scene.Register();
        Engine.Load("Main");
        Engine.Frame();
    }

    public static void Command(string line) {
        // Repeated spaces give no empty words; a blank line leaves command empty and so ends in
        // the help text.
        string[] words = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        string command = words.Length > 0 ? words[0] : string.Empty;
        int frames;
        float x = 0, y = 0;
        // A count of 0 or less runs no frame; a count that is not an integer prints the help
        // instead.
        if (command == "wait" && words.Length == 2 && int.TryParse(words[1], out frames)) {
            for (int i = 0; i < frames; i++) {
                Engine.Frame();
            }
        } else if ((command == "touch" || command == "move") && words.Length == 3 && float.TryParse(words[1], out x) && float.TryParse(words[2], out y)) {
            // A move sets down to false, so only touch counts as a press; Engine.Frame clears
            // down, up and escape at its end, so each lasts exactly one frame.
            Input.mousePosition = new Vector3(x, y, 0);
            Input.down = command == "touch";
            Engine.Frame();
        } else if (command == "release" || command == "back") {
            // Any words after release or back are ignored.
            Input.up = command == "release";
            Input.escape = command == "back";
            Engine.Frame();
        } else if ((command == "hit" || command == "enter") && words.Length == 2) {
            // NAME must be a single word; the frame that follows removes whatever the collision
            // destroyed, since Destroy only queues objects until the end of a frame.
            Collide(command == "hit", words[1]);
            Engine.Frame();
        } else if (command == "screen") {
            // Runs no frame, so it shows the state and drawing left by the last frame.
            Print();
        } else {
            Console.WriteLine("commands: wait N, touch X Y, move X Y, release, back, hit NAME, enter NAME, screen, quit");
        }
    }

    public static GameObject Find(string name) {
        // A prefix match, so "NormalPlanet" also finds "NormalPlanet(Clone)"; among several
        // matches scene order decides, and null comes back when none match.
        return Engine.scene.FirstOrDefault(go => go.name.StartsWith(name));
    }

    // The engine's report that the ball hit, or entered as a trigger, the first object whose name starts with NAME.
    private static void Collide(bool hit, string name) {
        GameObject ball = Find("Player");
        GameObject other = Find(name);
        // Nothing is sent when either object is missing, yet Command still runs its frame
        // afterwards.
        if (ball == null || other == null) {
            Console.WriteLine("no ball or no " + name);
        } else if (hit) {
            // Each side gets the message with the other object as its partner, the ball first.
            Engine.Send(ball, "OnCollisionEnter2D", new Collision2D { gameObject = other });
            Engine.Send(other, "OnCollisionEnter2D", new Collision2D { gameObject = ball });
        } else {
            Engine.Send(ball, "OnTriggerEnter2D", new Collider2D { gameObject = other });
            Engine.Send(other, "OnTriggerEnter2D", new Collider2D { gameObject = ball });
        }
    }

    private static void Print() {
        // GUI.drawn is cleared and refilled by every frame's OnGUI, so these are the last frame's
        // draws.
        foreach (string drawn in GUI.drawn) {
            Console.WriteLine(drawn);
        }
        Console.WriteLine("game over {0}, level {1}, score {2}, points {3}, energy {4}, combo {5}, time {6}, planets {7}",
            GameStatus.IsGameOver, GameStatus.Level, GameStatus.Score, GameStatus.Point, GameStatus.EnergyNumber, GameStatus.Combo, GameStatus.LastTime, GameStatus.TotlePlanetNum);
        GameObject ball = Find("Player");
        if (ball != null) {
            Console.WriteLine("ball at {0}, velocity {1}", ball.transform.position, ball.rigidbody2D.velocity);
        }
        Console.WriteLine("camera at {0}", Camera.main.transform.position);
        foreach (GameObject go in Engine.scene) {
            // Scale shows only x and the angle only z, each with two decimals.
            Console.WriteLine("{0} at {1}, scale {2:F2}, angle {3:F2}", go.name, go.transform.position, go.transform.localScale.x, go.transform.eulerAngles.z);
        }
    }
}
