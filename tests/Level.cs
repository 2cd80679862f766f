/*
 * Base class for the xunit rule tests: it resets the shared scene for each test and builds
 * cameras, cursors, pools, water and pickup zones with their components and fields set. Tests call
 * a builder, run Engine.Frame so the scripts see the objects, then use send, click and press to
 * feed trigger messages and input before asserting. Every builder and event goes through the one
 * static scene, so nothing may run between tests.
 */
using UnityEngine;
using Xunit;

// The scene is one static list, so the tests run one at a time, each from an empty scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    /// <summary>
    /// Pure colours given to the scripts as their two highlight colours, while the normal colour is
    /// white in every builder.
    /// </summary>
    protected static readonly Color red = new Color(1f, 0f, 0f);
    protected static readonly Color green = new Color(0f, 1f, 0f);
    protected static readonly Color blue = new Color(0f, 0f, 1f);

    /// <summary>
    /// xunit makes a new instance of the test class for each test, so this runs before every test
    /// and clears what the last one built.
    /// </summary>
    protected SceneTest()
    {
        Engine.NewScene();
    }

    /// <summary>
    /// With no parent the object stays at the scene root; the tag defaults to Untagged unless a
    /// test needs one to find it by.
    /// </summary>
    protected static GameObject make(string name, string tag = "Untagged", GameObject parent = null)
    {
        var go = new GameObject(name) { tag = tag };
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        return go;
    }

    // The camera, the orbs in their holders and the cursor carrying riser, as a level holds them.
    protected static riser cursor()
    {
        make("Main Camera", "MainCamera").AddComponent<Camera>().transform.position = new Vector3(0f, 0f, -10f);
        // riserRules finds the orb and its holder by these exact names, so renaming them breaks
        // those tests.
        make("Yellow", parent: make("Orb Yellow"));
        make("Green", parent: make("Orb Green"));
        var go = make("Cursor", "HitDetector");
        go.AddComponent<Collider2D>();
        var r = go.AddComponent<riser>();
        // Both animator fields get their own component on the same object.
        r.cursorRiserAnim = go.AddComponent<Animator>();
        r.cursorFallerAnim = go.AddComponent<Animator>();
        r.normalColor = Color.white;
        r.highlightColor = red;
        r.highlightColor2 = green;
        r.travelTime = 0.5f;
        return r;
    }

    /// <summary>
    /// The name keeps two pools apart, and the trigger collider sits on the child named after it,
    /// not on the root.
    /// </summary>
    protected static MagicWater pool(string name = "Pool")
    {
        var go = make(name);
        go.AddComponent<Animator>();
        go.AddComponent<SpriteRenderer>();
        make(name + " Water", parent: go).AddComponent<Collider2D>();
        var water = go.AddComponent<MagicWater>();
        water.inOriginalState = true;
        water.normalColor = Color.white;
        water.highlightColor = red;
        water.highlightColor2 = green;
        return water;
    }

    /// <summary>
    /// The object's name and tag are both the tag argument, and both the root and a child carry a
    /// collider.
    /// </summary>
    protected static T water<T>(string tag) where T : fallingWater
    {
        var go = make(tag, tag);
        go.AddComponent<Animator>();
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<Collider2D>();
        make(tag + " Child", parent: go).AddComponent<Collider2D>();
        return go.AddComponent<T>();
    }

    // Sends a trigger message with the other object's collider, as the engine would.
    protected static void send(Component target, string message, Object other)
    {
        // The other object may be a GameObject or any component on one; anything else fails the
        // cast, and an object without a Collider2D sends null.
        var go = other as GameObject ?? ((Component)other).gameObject;
        target.gameObject.SendMessage(message, go.GetComponent<Collider2D>());
    }

    // Both pickup zones carry subEquipRemover, with the same effects assigned.
    protected static subEquipRemover[] gear()
    {
        var player = make("Player", "Player");
        player.AddComponent<Collider2D>();
        var playerAnim = player.AddComponent<Animator>();
        var knob = make("Knob");
        var knobAnim = knob.AddComponent<Animator>();
        var knobSound = knob.AddComponent<AudioSource>();
        // Muted here so subEquipRemoverRules can see whether a second E touches it.
        knobSound.mute = true;
        var zones = new subEquipRemover[2];
        for (int i = 0; i < zones.Length; i++)
        {
            var zone = make("Pickup " + i);
            zone.AddComponent<Animator>();
            zone.AddComponent<AudioSource>();
            zones[i] = zone.AddComponent<subEquipRemover>();
            zones[i].playerAnim = playerAnim;
            zones[i].knobAnim = knobAnim;
            zones[i].knobSound = knobSound;
            zones[i].meterAnim = make("Meter " + i).AddComponent<Animator>();
            zones[i].waterAnim = make("Water " + i).AddComponent<Animator>();
            zones[i].audioClips = new[] { new AudioClip() };
        }
        // One frame runs before the zones are returned, so they have been through a frame before
        // any trigger is sent.
        Engine.Frame();
        return zones;
    }

    // Holds the button's axis for one frame, then lets it go for one.
    protected static void click(string axis)
    {
        // Ends with the axis back at 0, so the next click counts as a new press.
        Input.SetAxis(axis, 1f);
        Engine.Frame();
        Input.SetAxis(axis, 0f);
        Engine.Frame();
    }

    protected static void press(KeyCode key)
    {
        Input.PressKey(key);
        Engine.Frame();
    }
}
