// Helpers the scene builders use to put objects, pads, texts, clips and placeholders together.
using System.Globalization;
using UnityEngine;

public static class Build
{
    // An object at a local position under its parent.
    public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.parent = parent.transform;
        g.transform.localPosition = new Vector3(x, y, z);
        return g;
    }

    public static T Add<T>(this GameObject g) where T : Component => g.AddComponent<T>();

    // Blank clips, each "name" (1 s) or "name:length".
    public static Animation Clips(this GameObject g, params string[] clips)
    {
        var a = g.GetComponent<Animation>() ?? g.AddComponent<Animation>();
        foreach (var c in clips)
        {
            var parts = c.Split(':');
            float length = parts.Length > 1 ? float.Parse(parts[1], CultureInfo.InvariantCulture) : 1;
            a.AddClip(new AnimationClip(parts[0], length), parts[0]);
        }
        return a;
    }

    public static AnimationClip Clip(string name, float length = 1) => new AnimationClip(name, length);

    public static BoxCollider Box(this GameObject g, float sx = 1, float sy = 1, float sz = 1, bool trigger = false)
    {
        var b = g.AddComponent<BoxCollider>();
        b.size = new Vector3(sx, sy, sz);
        b.isTrigger = trigger;
        return b;
    }

    public static TextMesh Text(this GameObject g, string text = "")
    {
        var t = g.AddComponent<TextMesh>();
        t.text = text;
        return t;
    }

    public static MeshRenderer Look(this GameObject g, Texture texture = null)
    {
        var r = g.AddComponent<MeshRenderer>();
        r.material.mainTexture = texture;
        return r;
    }

    public static Texture Tex(string name) => new Texture(name);
    public static AudioClip Sound(string name) => new AudioClip(name);

    public static Camera Cam(string name, GameObject parent, bool orthographic, float size, Vector3 position, Vector3 euler)
    {
        var g = Obj(name, parent);
        g.transform.position = position;
        g.transform.rotation = Quaternion.Euler(euler);
        var c = g.AddComponent<Camera>();
        c.orthographic = orthographic;
        if (orthographic) c.orthographicSize = size;
        else c.fieldOfView = size;
        return c;
    }

    // A touch pad: a button is its own background and knob; a stick has a knob child "joystick".
    public static Joystick3Djs Pad(this GameObject g, float size = 1.5f, bool button = true, bool mainCamera = false)
    {
        g.Box(size, size, 1);
        if (g.renderer == null) g.Look();
        var pad = g.AddComponent<Joystick3Djs>();
        pad.bg = g;
        pad.jeButton = button;
        pad.isMainCamera = mainCamera;
        pad.joystick = button ? g : Obj("joystick", g);
        return pad;
    }

    public static T Asset<T>(T original) where T : Object => Engine.MakeAsset(original);

    // The courage badges: five ranks and their reserve twins, resting off screen above the anchors
    // that the chosen one moves to.
    public static GameObject Courage(float x, float y, float z)
    {
        var courage = Obj("Courage", null, x, y, z);
        var group = Obj("GUI COURAGE 2012", courage);
        group.Clips("CourageAnim1");
        foreach (var name in new[] { "Courage1", "Courage1.1", "Courage1.2", "Courage1.3", "Courage1.4",
                                      "Reserve1", "Reserve1.1", "Reserve1.2", "Reserve1.3", "Reserve1.4" })
            Obj(name, group, 0, 30).Look();
        Obj("CouragePozicija", courage);
        Obj("ReservePozicija", courage, 0, -1);
        var script = courage.Add<CourageScript>();
        script.courageGui = new Transform[5];
        script.courageGuiMulti = new Transform[5];
        return courage;
    }

    // The fade prefab that closes a scene, and the texts it writes on, off screen above.
    public static Transform Fade()
    {
        var fade = Asset(Obj("FadeLevelPrefab"));
        fade.Look();
        fade.Add<FadeInFadeOut>();
        return fade.transform;
    }

    public static void FadeTexts(float z)
    {
        foreach (var name in new[] { "3DtextLevel", "3DtextLoading" })
        {
            var t = Obj(name, null, 0, 20, z);
            t.Text();
            t.Clips("TextAnimacija2", "TextAnimacija3");
        }
    }
}
