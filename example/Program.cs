// The start: does the engine's part. It registers the three scenes, loads the menu, and reads
// commands, one a line, from standard input (README.md lists them).
using System.Globalization;
using UnityEngine;

Scenes.Register();
Application.LoadLevel("Start");
string line;
// Stops at the end of input, or once Host.quit is set by the quit command or by the game through
// Application.Quit.
while (!Host.quit && (line = System.Console.ReadLine()) != null)
{
    // RemoveEmptyEntries lets words be split by any run of spaces; a blank line gives no words and
    // is skipped.
    string[] w = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
    if (w.Length == 0) continue;
    switch (w[0])
    {
        case "tap":
            GameObject target = GameObject.Find(w[1]);
            if (target) target.SendMessage(w[2]);
            else System.Console.WriteLine("no live object " + w[1]);
            break;
        case "key": Input.SetKey(w[1], w[2] == "down"); break;
        case "steer": Input.SetAxis("Horizontal", Number(w[1])); break;
        case "tilt": Input.acceleration = new Vector3(0, Number(w[1]), 0); break;
        // The phase name is matched ignoring case, so "began" works; the x and y numbers follow
        // it.
        case "touch": Input.SetTouch(System.Enum.Parse<TouchPhase>(w[1], true), Number(w[2]), Number(w[3])); break;
        case "android": Application.platform = RuntimePlatform.Android; break;
        case "wait": Scenes.Wait(Number(w[1])); break;
        case "show": Scenes.Show(); break;
        case "quit": Host.quit = true; break;
        default: System.Console.WriteLine("unknown command " + w[0]); break;
    }
}
if (Host.quit) System.Console.WriteLine("the game has quit");

// Invariant culture, so a decimal point is always read as a dot, whatever the machine's locale.
static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
