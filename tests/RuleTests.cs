/*
 * Rule tests grouped by the script they cover, each building its scene through the SceneTest
 * helpers. A test runs one frame so the scripts see the new objects, sends trigger messages, then
 * drives input. It asserts on animator bools, press counters, positions or audio settings. The
 * order matters: the cursor must enter or leave a pool or zone before the click that should see
 * it. riserRules shares a setup that leaves the yellow orb out at the click point and remembers
 * the orb and its holder.
 */
using UnityEngine;
using Xunit;

// The rules and branches under the job tests, grouped by script.
public class MagicWaterRules : SceneTest
{
    [Fact]
    public void A_held_button_acts_once_until_its_axis_reads_0()
    {
        var water = pool();
        var r = cursor();
        Engine.Frame();
        send(water, "OnTriggerStay2D", r);

        // Held for two frames, the axis gives one change: oriState goes false and mouse0Count
        // reaches 1, not 2.
        Input.SetAxis("Mouse0", 1f);
        Engine.Frame(2);
        Assert.False(water.GetComponent<Animator>().GetBool("oriState"));
        Assert.Equal(1, r.mouse0Count);

        // Only after this frame at 0 does the next click change the pool again, back to oriState
        // true.
        Input.SetAxis("Mouse0", 0f);
        Engine.Frame();
        click("Mouse0");
        Assert.True(water.GetComponent<Animator>().GetBool("oriState"));
    }

    [Fact]
    public void A_press_outside_reverts_only_the_pool_that_the_same_button_changed()
    {
        var left = pool("Left");
        var right = pool("Right");
        var r = cursor();
        Engine.Frame();
        // Mouse0 changes the left pool and Mouse1 the right one, and the cursor has left both
        // before the last click.
        send(left, "OnTriggerStay2D", r);
        click("Mouse0");
        send(left, "OnTriggerExit2D", r);
        send(right, "OnTriggerStay2D", r);
        click("Mouse1");
        send(right, "OnTriggerExit2D", r);

        // Mouse0 away from any pool turns left back and leaves right alone, taking mouse0Count
        // from 1 to 0 while mouse1Count stays 1.
        click("Mouse0");
        Assert.True(left.GetComponent<Animator>().GetBool("oriState"));
        Assert.False(right.GetComponent<Animator>().GetBool("oriState"));
        Assert.Equal(0, r.mouse0Count);
        Assert.Equal(1, r.mouse1Count);
    }
}

public class riserRules : SceneTest
{
    /// <summary>
    /// Set by orbOut so the tests can check the orb against its holder.
    /// </summary>
    Transform orb;
    Transform holder;

    // A left click in a pool and a rising zone sends the yellow orb out to the click point.
    (MagicWater, risingWater, riser) orbOut()
    {
        var water = pool();
        var zone = water<risingWater>("RiserHitbox");
        var r = cursor();
        orb = GameObject.Find("Yellow").transform;
        holder = GameObject.Find("Orb Yellow").transform;
        Engine.Frame();
        Input.mousePosition = new Vector3(3f, 2f, 0f);
        send(water, "OnTriggerStay2D", r);
        send(r, "OnTriggerStay2D", zone);
        click("Mouse0");
        Engine.Frame(30);
        Assert.Equal(new Vector3(3f, 2f, -9f), orb.position);
        return (water, zone, r);
    }

    [Fact]
    public void Reverting_the_pool_by_the_other_button_brings_its_count_to_0_and_recalls_the_orb()
    {
        var (water, zone, r) = orbOut();
        // The cursor stays in the pool, so this Mouse1 click acts on the pool that Mouse0 changed.
        send(r, "OnTriggerExit2D", zone);

        click("Mouse1");
        Assert.Equal(0, r.mouse0Count);
        Assert.Equal(0, r.mouse1Count);
        Engine.Frame(30);
        Assert.Equal(holder.position, orb.position);
        Assert.Same(holder, orb.parent);
    }

    [Fact]
    public void After_a_press_outside_the_orb_is_home_once_travelTime_has_passed()
    {
        var (water, zone, r) = orbOut();
        send(water, "OnTriggerExit2D", r);
        send(r, "OnTriggerExit2D", zone);

        click("Mouse0");
        // travelTime is 0.5 from cursor(); the orb is still away after 10 frames and home after
        // 25.
        Engine.Frame(10);
        Assert.NotEqual(holder.position, orb.position);
        Engine.Frame(15);
        Assert.Equal(holder.position, orb.position);
        Assert.Same(holder, orb.parent);
    }
}

public class fallingWaterRules : SceneTest
{
    [Fact]
    public void A_second_rise_before_a_fall_waits_for_the_fall()
    {
        var w = water<fallingWater>("Water");
        var anim = w.GetComponent<Animator>();
        Engine.Frame();
        w.rise = true;
        Engine.Frame();

        // Still true after a frame, so this second rise waits.
        w.rise = true;
        Engine.Frame();
        Assert.True(w.rise);

        // The Rise bool is still false on the frame the fall is handled and turns true on the next
        // one.
        w.fall = true;
        Engine.Frame();
        Assert.False(anim.GetBool("Rise"));
        Engine.Frame();
        Assert.True(anim.GetBool("Rise"));
    }

    [Fact]
    public void A_rise_leaves_the_objects_own_collider_on()
    {
        var w = water<fallingWater>("Water");
        Engine.Frame();
        w.rise = true;
        Engine.Frame();
        Assert.True(w.GetComponent<Collider2D>().enabled);
    }
}

public class subEquipRemoverRules : SceneTest
{
    [Fact]
    public void One_zone_entered_twice_does_not_allow_the_pickup()
    {
        var zones = gear();
        var player = GameObject.FindGameObjectWithTag("Player");
        // Entering one zone twice does not stand in for entering both, so E leaves Taken false.
        send(zones[0], "OnTriggerEnter2D", player);
        send(zones[0], "OnTriggerEnter2D", player);
        press(KeyCode.E);
        Assert.False(zones[0].GetComponent<Animator>().GetBool("Taken"));
    }

    [Fact]
    public void A_second_E_after_the_pickup_changes_nothing()
    {
        var zones = gear();
        var player = GameObject.FindGameObjectWithTag("Player");
        send(zones[0], "OnTriggerEnter2D", player);
        send(zones[1], "OnTriggerEnter2D", player);
        press(KeyCode.E);
        // Muted again after the first E, so the check shows the second E left it alone.
        zones[0].knobSound.mute = true;
        press(KeyCode.E);
        Assert.True(zones[0].knobSound.mute);
    }
}

public class playerMovementDisablerRules : SceneTest
{
    [Fact]
    public void A_wall_stops_the_player_only_while_flying()
    {
        var player = make("Player", "Player");
        var body = player.AddComponent<Rigidbody2D>();
        player.AddComponent<playerMovement>();
        var disabler = player.AddComponent<playerMovementDisabler>();
        Engine.Frame();
        // Nothing in this test puts the player in flight, so the wall trigger leaves the velocity
        // as set.
        body.velocity = new Vector2(1f, -1f);
        send(disabler, "OnTriggerEnter2D", make("Wall", "Wall").AddComponent<Collider2D>());
        Assert.Equal(new Vector2(1f, -1f), body.velocity);
    }
}

public class chamberFullRules : SceneTest
{
    [Fact]
    public void The_pitch_keeps_rising_from_beep_to_beep()
    {
        var chamber = make("Chamber").AddComponent<chamberFull>();
        var source = chamber.gameObject.AddComponent<AudioSource>();
        chamber.audioClips = new[] { new AudioClip() };
        // After two beeps the pitch is 1.6 to four places, so the second beep raises it further
        // instead of starting over.
        chamber.gameObject.SendMessage("Beep", 1);
        chamber.gameObject.SendMessage("Beep", 1);
        Assert.Equal(1.6f, source.pitch, 4);
    }
}
