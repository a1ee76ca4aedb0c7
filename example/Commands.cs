/*
 * Turns one typed line into actions on the simulated player and reports what the player shows. Do
 * takes the first word as the command and the rest as its argument. It then drives the Engine: it
 * sends script messages, moves the simulated pointer or presses keys, fakes trigger and collision
 * contacts between a named object and the nearest ball, and lets frames pass so the scripts react.
 * Lookups go through Find and NearestBall, which print a note and return null, and the command
 * then does nothing. Print writes the active scene, the clock and one line per object.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the Unity player's part for one typed command: the pointer, the keys, the physics contacts
/// and the messages that buttons and the Android activity send.
/// </summary>
public static class Commands
{
    public static void Do(string line)
    {
        // Splitting at the first space only keeps the argument whole, so for "send Manager SetName
        // Ann Lee" rest is "Manager SetName Ann Lee". A blank line leaves words[0] empty and falls
        // through to the unknown-command case.
        string[] words = line.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1] : string.Empty;
        try
        {
            switch (words[0])
            {
                case "wait":
                    // Engine.Run rounds seconds / 0.02 to a frame count, so "wait 1.5" runs 75
                    // frames and "wait 0.001" runs none.
                    Engine.Run(Number(rest));
                    break;
                case "name":
                    Send("NameField", "GetInput", rest);
                    break;
                case "click":
                    Send("StartButton", "OnMouseDown", null);
                    break;
                case "drag":
                    Drag(Number(rest));
                    break;
                case "goal":
                    // Side title-cases the argument, so "goal left" targets LeftGoal and "hit top"
                    // targets TopPaddle.
                    Goal(Side(rest) + "Goal");
                    break;
                case "hit":
                    Hit(Side(rest) + "Paddle");
                    break;
                case "back":
                    Input.PressKey(KeyCode.Escape);
                    Engine.Frame();
                    break;
                case "send":
                    string[] parts = rest.Split(' ', 3);
                    // The argument splits into at most three parts: object, method, and one string
                    // value that may contain spaces. A missing method becomes an empty string and
                    // a missing value becomes null.
                    Send(parts[0], parts.Length > 1 ? parts[1] : string.Empty, parts.Length > 2 ? parts[2] : null);
                    break;
                default:
                    Console.WriteLine("unknown command: " + line);
                    break;
            }
        }
        catch (FormatException)
        {
            Console.WriteLine("not a number: " + rest);
        }
    }

    public static void Print()
    {
        Console.WriteLine("scene " + SceneManager.activeScene + "  time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture));
        foreach (GameObject o in Engine.Objects)
            Console.WriteLine(Describe(o));
    }

    static string Describe(GameObject o)
    {
        string line = "  " + o.name + "  at " + o.transform.position + "  scale " + o.transform.localScale;
        Text text = o.GetComponent<Text>();
        // Newlines are escaped so each object stays on one printed line.
        if (text != null)
            line += "  text \"" + text.text.Replace("\n", "\\n") + "\" alpha " + Format(text.color.a);
        SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
        if (sprite != null)
            line += "  sprite alpha " + Format(sprite.color.a);
        Rigidbody body = o.GetComponent<Rigidbody>();
        if (body != null)
            line += "  velocity " + body.velocity + " speed " + Format(body.velocity.magnitude);
        return line;
    }

    static string Format(float value)
    {
        return value.ToString("0.00", CultureInfo.InvariantCulture);
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    static string Side(string side)
    {
        // ToTitleCase leaves words typed entirely in capitals unchanged, so "LEFT" gives LEFTGoal,
        // which matches nothing.
        return CultureInfo.InvariantCulture.TextInfo.ToTitleCase(side.Trim());
    }

    static GameObject Find(string name)
    {
        GameObject found = Engine.Objects.FirstOrDefault(o => o.name == name);
        if (found == null)
            Console.WriteLine("no " + name + " in this scene");
        return found;
    }

    static GameObject NearestBall(GameObject to)
    {
        // Squared distance sorts the same as distance without a square root; because OrderBy is
        // stable, ties keep the order FindGameObjectsWithTag returns.
        GameObject ball = GameObject.FindGameObjectsWithTag("Balls")
            .OrderBy(b => (b.transform.position - to.transform.position).sqrMagnitude).FirstOrDefault();
        if (ball == null)
            Console.WriteLine("no ball in play");
        return ball;
    }

    static void Send(string name, string method, object value)
    {
        GameObject target = Find(name);
        if (target == null)
            return;
        if (!Engine.Send(target, method, value))
        {
            Console.WriteLine("no " + method + " on " + name);
            return;
        }
        // A frame runs only when a script on the target had the method, so a miss leaves the clock
        // unchanged.
        Engine.Frame();
    }

    static void Drag(float dx)
    {
        GameObject paddle = Find("PlayerPaddle");
        if (paddle == null)
            return;
        // The pointer starts on the paddle's world position, and the press frame comes before the
        // move so the drag begins from there.
        Input.mousePosition = paddle.transform.position;
        Input.mouseHeld = true;
        Engine.Frame();
        Input.mousePosition.x += dx;
        // Holds the moved pointer for 25 frames (0.5 s at 0.02 s a frame) before releasing it.
        Engine.Run(0.5f);
        Input.mouseHeld = false;
        Engine.Frame();
    }

    static void Goal(string name)
    {
        GameObject goal = Find(name);
        GameObject ball = goal == null ? null : NearestBall(goal);
        if (ball == null)
            return;
        // Both sides get the contact, each with the other's collider; DontRequireReceiver keeps
        // objects without a handler silent.
        goal.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
        ball.SendMessage("OnTriggerEnter", goal.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
        Engine.Frame();
    }

    static void Hit(string name)
    {
        GameObject paddle = Find(name);
        GameObject ball = paddle == null ? null : NearestBall(paddle);
        if (ball == null)
            return;
        Vector3 p = paddle.transform.position;
        // The normal points from the paddle's side toward the centre along its larger axis:
        // LeftPaddle at x -11.5 gives (1, 0, 0), and PlayerPaddle at z -11.5 gives (0, 0, 1). A
        // paddle at the origin gets a zero vector, because Math.Sign(0) is 0. The paddle receives
        // the opposite normal.
        Vector3 normal = Math.Abs(p.x) > Math.Abs(p.z) ? new Vector3(-Math.Sign(p.x), 0, 0) : new Vector3(0, 0, -Math.Sign(p.z));
        ball.SendMessage("OnCollisionEnter", new Collision(normal), SendMessageOptions.DontRequireReceiver);
        paddle.SendMessage("OnCollisionEnter", new Collision(normal * -1), SendMessageOptions.DontRequireReceiver);
        Engine.Frame();
    }
}
