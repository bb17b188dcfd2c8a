// The start: a console program that plays the Unity engine's part for the game's scripts. It starts
// in Menu and turns each line on standard input into input and frames (see README.md).
using System;
using System.Linq;
using UnityEngine;

Host.Run("load Menu");
// ReadLine gives null at the end of input, which ends the program; blank lines reach Run and are
// skipped there.
for (string line; (line = Console.ReadLine()) != null;)
    Host.Run(line);

public static class Host
{
    /// <summary>
    /// Host's static constructor runs on the first Run call, so Engine.Load can build any scene by
    /// name; the load command checks Scenes.All.ContainsKey first, so an unknown name is reported
    /// instead of failing in the dictionary lookup.
    /// </summary>
    static Host() => Engine.build = name => Scenes.All[name]();

    public static void Run(string line)
    {
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0)
            return;
        // GameObject.Find matches only active objects, so a hidden object counts as missing and
        // click or send reports "no object".
        var o = w.Length > 1 ? GameObject.Find(w[1]) : null;
        // A point only when there are exactly three words and both coordinates parse, e.g. "press
        // 400 240" gives (400, 240, 0); otherwise press, move and release fall through to the
        // unknown-command message.
        var at = w.Length == 3 && float.TryParse(w[1], out var x) && float.TryParse(w[2], out var y) ? new Vector3(x, y, 0) : (Vector3?)null;
        switch (w[0])
        {
            case "click" when o != null:
                // A click takes two frames: the first presses the button and sends OnMouseDown,
                // the second releases it and sends OnMouseUp, both at the object's own position.
                Mouse(o.transform.position, true, true, false, () => o.SendMessage("OnMouseDown"));
                Mouse(o.transform.position, false, false, true, () => o.SendMessage("OnMouseUp"));
                break;
            case "press" when at != null:
                Mouse(at.Value, true, true, false);
                break;
            case "move" when at != null:
                Mouse(at.Value, false, true, false);
                break;
            case "release" when at != null:
                Mouse(at.Value, false, false, true);
                break;
            case "key" when w.Length == 2 && Enum.TryParse(w[1], out KeyCode key):
                Input.key = key;
                Frame();
                break;
            case "send" when o != null && w.Length == 3:
                Frame(() => o.SendMessage(w[2]));
                break;
            case "wait" when w.Length == 2 && int.TryParse(w[1], out var n):
                // The do-while always runs at least one frame: "wait 0" runs one, since --n then
                // gives -1 and stops.
                do Frame(); while (--n > 0);
                break;
            case "load" when w.Length == 2 && Scenes.All.ContainsKey(w[1]):
                Engine.Load(w[1]);
                Frame();
                break;
            default:
                // click and send name an object in their second word, so a miss there says which
                // name was not found; every other failure repeats the whole line.
                Console.WriteLine(w[0] is "click" or "send" && w.Length > 1 && o == null ? "no object " + w[1] : "unknown command: " + line);
                break;
        }
    }

    /// <summary>
    /// Scripts read these values during the frame; Engine.Frame clears down and up afterwards,
    /// while held stays as set until the next mouse command.
    /// </summary>
    static void Mouse(Vector3 at, bool down, bool held, bool up, Action events = null)
    {
        Input.mousePosition = at;
        Input.buttonDown = down;
        Input.button = held;
        Input.buttonUp = up;
        Frame(events);
    }

    // A frame, then the first frame of each level that it loads.
    static void Frame(Action events = null)
    {
        // Engine.Frame returns true when the frame loaded a level, and the loop then runs that
        // level's first frame; events are cleared so the mouse messages are not sent again to the
        // new scene's objects.
        while (Engine.Frame(events))
            events = null;
    }
}
