// Does the engine's part: builds one small level from the game's components, as a scene would
// hold it, and plays it by frames with input given through the stand-in's Input.
using UnityEngine;

static class Program
{
    static readonly Color yellow = new Color(1f, 1f, 0f);
    static readonly Color green = new Color(0f, 1f, 0f);

    static GameObject make(string name, string tag = "Untagged", GameObject parent = null)
    {
        var go = new GameObject(name) { tag = tag };
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        return go;
    }

    static MagicWater pool(string name, float x)
    {
        var go = make(name);
        go.transform.position = new Vector3(x, 0f, 0f);
        go.AddComponent<Animator>();
        go.AddComponent<SpriteRenderer>();
        make(name + " Water", parent: go).AddComponent<Collider2D>();
        var water = go.AddComponent<MagicWater>();
        water.inOriginalState = true;
        water.normalColor = Color.white;
        water.highlightColor = yellow;
        water.highlightColor2 = green;
        return water;
    }

    static void click(string axis)
    {
        Input.SetAxis(axis, 1f);
        Engine.Frame();
        Input.SetAxis(axis, 0f);
        Engine.Frame();
    }

    static void Main()
    {
        make("Main Camera", "MainCamera").AddComponent<Camera>().transform.position = new Vector3(0f, 0f, -10f);
        var pool1 = pool("Pool 1", 3f);
        pool("Pool 2", 8f);
        var zone = make("Rising Zone", "RiserHitbox");
        zone.AddComponent<Animator>();
        zone.AddComponent<SpriteRenderer>();
        zone.AddComponent<Collider2D>();
        zone.AddComponent<risingWater>();

        var player = make("Player", "Player");
        var body = player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        player.AddComponent<Collider2D>();
        player.AddComponent<playerMovement>();
        player.AddComponent<playerMovementDisabler>();

        var holder = make("Orb Yellow", parent: player);
        var orb = make("Yellow", parent: holder).transform;
        make("Green", parent: make("Orb Green", parent: player));
        var cursor = make("Cursor", "HitDetector");
        cursor.AddComponent<Collider2D>();
        var r = cursor.AddComponent<riser>();
        r.cursorRiserAnim = make("Cursor Riser", parent: cursor).AddComponent<Animator>();
        r.cursorFallerAnim = make("Cursor Faller", parent: cursor).AddComponent<Animator>();
        r.normalColor = Color.white;
        r.highlightColor = yellow;
        r.highlightColor2 = green;
        r.travelTime = 0.5f;

        var menuUI = make("Pause Menu UI");
        menuUI.SetActive(false);
        var menu = make("Pause Menu").AddComponent<PauseMenu>();
        menu.pauseMenuUI = menuUI;
        Engine.Frame();

        Input.SetAxis("Horizontal", 1f);
        Engine.Frame();
        Input.SetAxis("Horizontal", 0f);
        System.Console.WriteLine($"walking right: velocity x {body.velocity.x}, y {body.velocity.y}");

        // The cursor rests on the first pool and the rising zone.
        Input.mousePosition = new Vector3(3f, 1f, 0f);
        Engine.Frame();
        pool1.gameObject.SendMessage("OnTriggerStay2D", cursor.GetComponent<Collider2D>());
        cursor.SendMessage("OnTriggerStay2D", zone.GetComponent<Collider2D>());
        click("Mouse0");
        System.Console.WriteLine($"left click in pool and zone: pool original state {pool1.GetComponent<Animator>().GetBool("oriState")}, mouse0Count {r.mouse0Count}, zone Rise {zone.GetComponent<Animator>().GetBool("Rise")}, orb left its holder {orb.parent == null}");
        Engine.Frame(30);
        System.Console.WriteLine($"yellow orb at x {orb.position.x}, y {orb.position.y}");

        // The cursor leaves both.
        Input.mousePosition = new Vector3(-4f, 1f, 0f);
        pool1.gameObject.SendMessage("OnTriggerExit2D", cursor.GetComponent<Collider2D>());
        cursor.SendMessage("OnTriggerExit2D", zone.GetComponent<Collider2D>());
        click("Mouse0");
        System.Console.WriteLine($"left click outside: pool original state {pool1.GetComponent<Animator>().GetBool("oriState")}, mouse0Count {r.mouse0Count}, zone Rise {zone.GetComponent<Animator>().GetBool("Rise")}");
        Engine.Frame(30);
        System.Console.WriteLine($"after the travel time: yellow orb at x {orb.position.x}, y {orb.position.y}, home {orb.parent == holder.transform}");

        Input.PressKey(KeyCode.Escape);
        Engine.Frame();
        System.Console.WriteLine($"Escape: paused {PauseMenu.GameIsPaused}, time scale {Time.timeScale}, menu shown {menuUI.activeSelf}");
        Input.PressKey(KeyCode.Escape);
        Engine.Frame();
        System.Console.WriteLine($"Escape again: paused {PauseMenu.GameIsPaused}, time scale {Time.timeScale}, menu shown {menuUI.activeSelf}");
    }
}
