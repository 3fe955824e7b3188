// The host's part of Unity: starts the engine on the scene table, runs frames and turns typed
// commands into touches, clicks and keys, printing what the game shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Keeps a list of simulated fingers and turns each command into frames: Press and Lift put fingers
/// down, move them and end them, while click and key set a mouse press or a key for one frame.
/// Frame copies the fingers into Input, steps the engine once and clears the one-frame inputs, so
/// every command that acts advances time. A finger lands on a pad by projecting the centre of the
/// pad's box collider through the pad's own camera. The constructor resets the engine and loads
/// scene 0, so it must run before any command.
/// </summary>
public class Session
{
    class Finger
    {
        public int id;
        /// <summary>
        /// Position is what the current frame reports; target is where the finger goes on the next
        /// one.
        /// </summary>
        public Vector2 position, target;
        public TouchPhase phase;
        /// <summary>
        /// The pad path the finger was put on; Lift finds the finger by it.
        /// </summary>
        public string path;
    }

    readonly List<Finger> fingers = new List<Finger>();
    /// <summary>
    /// Finger ids only grow, so none is reused within a session.
    /// </summary>
    int nextFinger;

    public Session(string prefsFile = "playerprefs.txt", int width = 1280, int height = 800, bool landscapeDevice = false,
        Action<string> output = null)
    {
        Engine.Reset();
        Engine.output = output ?? Console.WriteLine;
        PlayerPrefs.path = prefsFile;
        PlayerPrefs.Reload();
        Screen.SetResolution(width, height, true);
        // A device resting in landscape is unturned while the game shows it wide.
        Input.deviceOrientation = landscapeDevice ? DeviceOrientation.Portrait : DeviceOrientation.LandscapeLeft;
        Application.platform = RuntimePlatform.Android;
        Scenes.Register();
        Engine.LoadLevel(0);
    }

    static void Say(string text) => Engine.Log(text);

    public void Wait(float seconds)
    {
        // Seconds become a rounded count of frames; 0, a negative or a missing number runs none,
        // and a quit ends the wait early.
        for (int n = (int)Math.Round(seconds / Engine.FrameTime); n > 0 && !Engine.quitRequested; n--) Frame();
    }

    // One frame with the fingers down now; then each finger moves on to its next phase.
    void Frame()
    {
        Input.touchList.Clear();
        Input.touchList.AddRange(fingers.Select(f => new Touch { fingerId = f.id, position = f.position, phase = f.phase }));
        Engine.Step();
        // Keys, escape and the mouse press are cleared after the step, so each lasts exactly one
        // frame.
        Input.keysDown.Clear();
        Input.escapeUp = Input.mouseDown = false;
        // An ended finger is reported in one frame, then dropped.
        fingers.RemoveAll(f => f.phase == TouchPhase.Ended);
        foreach (var f in fingers)
        {
            // A finger whose target differs moves there and reports Moved in the next frame;
            // otherwise it reports Stationary.
            f.phase = f.target.x != f.position.x || f.target.y != f.position.y ? TouchPhase.Moved : TouchPhase.Stationary;
            f.position = f.target;
        }
    }

    // Where a pad's camera shows it, or why it cannot be touched.
    static bool PadPoint(string path, float dx, float dy, out Vector2 start, out Vector2 moved)
    {
        start = moved = Vector2.zero;
        var g = GameObject.Find(path);
        var pad = g == null ? null : g.GetComponent<Joystick3Djs>();
        if (pad == null || !pad.enabled || pad.cam == null)
        {
            Say($"cannot touch {path}: {(g == null ? "not found or inactive" : "not a pad")}");
            return false;
        }
        var box = (BoxCollider)pad.bg.GetComponent(typeof(BoxCollider));
        Vector3 center = box.transform.TransformPoint(box.center);
        Vector3 p = pad.cam.WorldToScreenPoint(center);
        RaycastHit hit;
        // The centre must lie in front of the camera and inside the screen, and a ray through it
        // must hit the pad's own box.
        if (p.z <= 0 || p.x < 0 || p.y < 0 || p.x > Screen.width || p.y > Screen.height ||
            !box.Raycast(pad.cam.ScreenPointToRay(p), out hit, Mathf.Infinity))
        {
            Say($"cannot touch {path}: off screen");
            return false;
        }
        start = p;
        var scale = pad.joystick.transform.parent != null ? pad.joystick.transform.parent.lossyScale : Vector3.one;
        var r = pad.cam.transform.rotation;
        // The offset runs along the camera's right and up in pad radii, scaled by the knob's
        // parent: "press Joystick3D/NulaJoysticka 1 0" reports a finger one radius to the camera's
        // right.
        Vector3 to = center + r * Vector3.right * (dx * pad.radius * scale.x) + r * Vector3.up * (dy * pad.radius * scale.y);
        moved = pad.cam.WorldToScreenPoint(to);
        return true;
    }

    void Press(string path, float dx, float dy)
    {
        if (!PadPoint(path, dx, dy, out var start, out var moved)) return;
        fingers.Add(new Finger { id = nextFinger++, position = start, target = start, phase = TouchPhase.Began, path = path });
        Frame();
        // The finger begins at the centre, moves to the offset in a second frame and stays down.
        fingers.Last().target = moved;
        Frame();
    }

    void Lift(string path)
    {
        // With two fingers on one path, the earlier one is lifted.
        var f = fingers.FirstOrDefault(x => x.path == path);
        if (f == null)
        {
            Say($"no finger on {path}");
            return;
        }
        f.phase = TouchPhase.Ended;
        f.target = f.position;
        Frame();
    }

    void Click(string path)
    {
        var g = GameObject.Find(path);
        // Clicks always go through the GUI camera, whatever object is named.
        var cam = GameObject.Find("GUICamera")?.GetComponent<Camera>();
        if (g == null || cam == null)
        {
            Say($"cannot click {path}: not found or inactive");
            return;
        }
        var box = g.GetComponent<BoxCollider>();
        Input.mousePosition = cam.WorldToScreenPoint(box != null ? box.transform.TransformPoint(box.center) : g.transform.position);
        Input.mouseDown = true;
        Frame();
    }

    public void Show()
    {
        Say($"scene {Application.loadedLevel} {Application.loadedLevelName}");
        foreach (var t in UnityEngine.Object.FindObjectsOfType(typeof(TextMesh)).Cast<TextMesh>())
            if (t.text.Trim().Length > 0) Say($"  {PathOf(t.transform)}: {t.text.Trim().Replace("\n", " / ")}");
    }

    static string PathOf(Transform t) => t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;

    static float Num(string[] words, int i) =>
        words.Length > i ? float.Parse(words[i], CultureInfo.InvariantCulture) : 0;

    // Carries out one command; false once the game has quit.
    public bool Do(string line)
    {
        var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines starting with # do nothing and run no frame.
        if (words.Length == 0 || words[0].StartsWith("#")) return true;
        // Rest keeps the path with its inner spaces, e.g. "Granice i Table/TablaEnd".
        string rest = line.Trim().Substring(words[0].Length).Trim();
        switch (words[0])
        {
            case "wait": Wait(Num(words, 1)); break;
            case "tap":
                Press(rest, 0, 0);
                // A tap is two frames down, 0.1 s of waiting with the finger held, then one frame
                // to lift.
                Wait(0.1f);
                Lift(rest);
                break;
            case "press":
                // The last two words are the offset when both are numbers.
                float dx = 0, dy = 0;
                // In "press Joystick3D/NulaJoysticka 1 0" the four words give dx = 1, dy = 0 and
                // the path; with three words or fewer the whole rest is the path.
                if (words.Length > 3 && float.TryParse(words[^2], NumberStyles.Float, CultureInfo.InvariantCulture, out dx) &&
                    float.TryParse(words[^1], NumberStyles.Float, CultureInfo.InvariantCulture, out dy))
                    rest = string.Join(" ", words.Skip(1).Take(words.Length - 3));
                Press(rest, dx, dy);
                break;
            case "lift": Lift(rest); break;
            case "click": Click(rest); break;
            case "key":
                // Escape sets its own flag; any other key name goes into the pressed-key set.
                if (rest == "escape") Input.escapeUp = true;
                else Input.keysDown.Add(rest);
                Frame();
                break;
            case "show": Show(); break;
            case "prefs":
                foreach (var p in PlayerPrefs.All) Say($"  {p.Key}={p.Value}");
                break;
            case "pause": Engine.Pause(true); break;
            case "resume": Engine.Pause(false); break;
            case "quit": Quit(); return false;
            default: Say($"unknown command: {words[0]}"); break;
        }
        // A quit the game asked for during the command ends the session like the quit command.
        if (Engine.quitRequested)
        {
            Quit();
            return false;
        }
        return true;
    }

    public void Quit()
    {
        Engine.Quit();
        Say("[exit]");
    }
}
