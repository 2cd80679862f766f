using Com.LuisPedroFonseca.ProCamera2D;
using Tiled2Unity;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One test for each thing that the scripts do in a level, driven as the engine drives the scripts.
public class JobTests : SceneTest
{
    [Fact]
    public void Pools_change_and_revert_on_a_press_inside_and_are_counted_on_riser()
    {
        var water = pool();
        var other = pool("Other");
        var r = cursor();
        var anim = water.GetComponent<Animator>();
        Engine.Frame();
        send(water, "OnTriggerStay2D", r);

        click("Mouse0");
        Assert.False(anim.GetBool("oriState"));
        Assert.Equal(red, water.GetComponent<SpriteRenderer>().color);
        Assert.Equal(1, r.mouse0Count);

        click("Mouse0");
        Assert.True(anim.GetBool("oriState"));
        Assert.Equal(Color.white, water.GetComponent<SpriteRenderer>().color);
        Assert.Equal(0, r.mouse0Count);

        click("Mouse1");
        Assert.False(anim.GetBool("oriState"));
        Assert.Equal(green, water.GetComponent<SpriteRenderer>().color);
        Assert.Equal(1, r.mouse1Count);

        // Reverting another pool that the left button changed leaves the right button's count.
        send(water, "OnTriggerExit2D", r);
        send(other, "OnTriggerStay2D", r);
        click("Mouse0");
        click("Mouse0");
        Assert.True(other.GetComponent<Animator>().GetBool("oriState"));
        Assert.Equal(0, r.mouse0Count);
        Assert.Equal(1, r.mouse1Count);
    }

    [Fact]
    public void A_press_in_a_rising_zone_raises_it_and_sends_the_orb_and_a_press_outside_lowers_it()
    {
        var water = pool();
        var zone = water<risingWater>("RiserHitbox");
        var r = cursor();
        var orb = GameObject.Find("Yellow").transform;
        Engine.Frame();
        Input.mousePosition = new Vector3(3f, 2f, 0f);
        Engine.Frame();
        Assert.Equal(new Vector3(3f, 2f, 0f), r.transform.position);

        send(water, "OnTriggerStay2D", r);
        send(r, "OnTriggerStay2D", zone);
        click("Mouse0");
        Assert.True(zone.GetComponent<Animator>().GetBool("Rise"));
        Assert.NotEqual(GameObject.Find("Orb Yellow").transform.position, orb.position);

        send(water, "OnTriggerExit2D", r);
        send(r, "OnTriggerExit2D", zone);
        click("Mouse0");
        Assert.False(zone.GetComponent<Animator>().GetBool("Rise"));
    }

    [Fact]
    public void Zones_are_tinted_while_the_cursor_is_on_them_and_listed_on_riser()
    {
        var floor = make("Floor").AddComponent<floorHighlight>();
        floor.gameObject.AddComponent<SpriteRenderer>().color = blue;
        floor.highlightColor = red;
        var rising = water<risingWater>("RiserHitbox");
        var falling = water<fallingWater>("FallerHitbox");
        var r = cursor();
        Engine.Frame();

        send(floor, "OnTriggerEnter2D", r);
        Assert.Equal(red, floor.GetComponent<SpriteRenderer>().color);
        send(floor, "OnTriggerExit2D", r);
        Assert.Equal(Color.white, floor.GetComponent<SpriteRenderer>().color);

        send(r, "OnTriggerStay2D", rising);
        send(r, "OnTriggerStay2D", falling);
        Assert.Equal(red, rising.GetComponent<SpriteRenderer>().color);
        Assert.Equal(green, falling.GetComponent<SpriteRenderer>().color);
        Assert.Equal(new[] { rising }, r.risers);
        Assert.Equal(new[] { falling }, r.fallers);

        send(r, "OnTriggerExit2D", rising);
        send(r, "OnTriggerExit2D", falling);
        Assert.Equal(Color.white, rising.GetComponent<SpriteRenderer>().color);
        Assert.Equal(Color.white, falling.GetComponent<SpriteRenderer>().color);
        Assert.Empty(r.risers);
        Assert.Empty(r.fallers);
    }

    [Fact]
    public void Water_rises_with_its_child_colliders_off_and_falls_with_them_on()
    {
        var w = water<fallingWater>("Water");
        var child = GameObject.Find("Water Child").GetComponent<Collider2D>();
        Engine.Frame();

        w.rise = true;
        Engine.Frame();
        Assert.True(w.GetComponent<Animator>().GetBool("Rise"));
        Assert.False(child.enabled);

        w.fall = true;
        Engine.Frame();
        Assert.False(w.GetComponent<Animator>().GetBool("Rise"));
        Assert.True(child.enabled);
    }

    [Fact]
    public void Escape_pauses_and_resumes_and_each_level_button_loads_its_scene()
    {
        PauseMenu.GameIsPaused = false;
        var menuUI = make("Pause Menu UI");
        menuUI.SetActive(false);
        var menu = make("Pause Menu").AddComponent<PauseMenu>();
        menu.pauseMenuUI = menuUI;
        Engine.Frame();

        press(KeyCode.Escape);
        Assert.True(menuUI.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(PauseMenu.GameIsPaused);

        press(KeyCode.Escape);
        Assert.False(menuUI.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(PauseMenu.GameIsPaused);

        for (int level = 1; level <= 10; level++)
        {
            press(KeyCode.Escape);
            menu.gameObject.SendMessage("Level" + level);
            Assert.Equal(level + 1, SceneManager.GetActiveScene().buildIndex);
            Assert.Equal(1f, Time.timeScale);
            Assert.False(PauseMenu.GameIsPaused);
        }
    }

    [Fact]
    public void Start_credits_and_end_buttons_load_their_scenes()
    {
        var fade = make("Fade To Black");
        fade.SetActive(false);
        make("Game Starter").AddComponent<gameStarter>().fadeToBlack = fade;
        SceneManager.LoadScene(1);
        Engine.Frame();
        press(KeyCode.E);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        Assert.True(fade.activeSelf);

        var credits = make("Credits");
        credits.AddComponent<creditsPage>();
        credits.SendMessage("CreditsPage");
        Assert.Equal(13, SceneManager.GetActiveScene().buildIndex);
        credits.SendMessage("Back");
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);

        var end = make("End").AddComponent<endGame>();
        end.endMusic = make("End Music");
        end.biteSound = make("Bite Sound");
        end.biteSound.SetActive(false);
        end.gameObject.SendMessage("EndGame");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        end.gameObject.SendMessage("MusicOff");
        Assert.False(end.endMusic.activeSelf);
        Assert.True(end.biteSound.activeSelf);
    }

    [Fact]
    public void The_player_walks_is_frozen_by_triggers_and_animation_events_and_slides()
    {
        var player = make("Player", "Player");
        var body = player.AddComponent<Rigidbody2D>();
        player.AddComponent<Collider2D>();
        var movement = player.AddComponent<playerMovement>();
        var disabler = player.AddComponent<playerMovementDisabler>();
        var freeze = make("Freeze").AddComponent<movementDisabler>();
        var events = make("Events").AddComponent<movementDisabler>();
        events.heartbeat = make("Heartbeat");
        events.redOrb = make("Red Orb");
        events.pinkOrb = make("Pink Orb");
        events.heartbeat.SetActive(false);
        events.redOrb.SetActive(false);
        events.pinkOrb.SetActive(false);
        Engine.Frame();

        Input.SetAxis("Horizontal", 1f);
        Engine.Frame();
        Assert.Equal(new Vector2(0.8f, 0f), body.velocity);

        send(freeze, "OnTriggerEnter2D", player);
        Assert.False(movement.enabled);
        Assert.Equal(new Vector2(0f, 0f), body.velocity);
        Assert.Null(GameObject.Find("Freeze"));

        events.gameObject.SendMessage("EnableMovement");
        Assert.True(movement.enabled);
        events.gameObject.SendMessage("DisableMovement");
        Assert.False(movement.enabled);
        movement.dryMoveSpeed = 0.1f;
        events.gameObject.SendMessage("EnableMovementLegBreak");
        Assert.True(movement.enabled);
        Assert.Equal(0.8f, movement.dryMoveSpeed);
        events.gameObject.SendMessage("Heartbeat");
        Assert.True(events.heartbeat.activeSelf);
        events.gameObject.SendMessage("disableHeartbeat");
        Assert.False(events.heartbeat.activeSelf);
        events.gameObject.SendMessage("EnableOrbs");
        Assert.True(events.redOrb.activeSelf && events.pinkOrb.activeSelf);

        body.velocity = new Vector2(1f, -1f);
        send(disabler, "OnTriggerStay2D", make("Slide", "Slide").AddComponent<Collider2D>());
        Engine.Frame();
        Assert.False(movement.enabled);
        send(disabler, "OnTriggerEnter2D", make("Wall", "Wall").AddComponent<Collider2D>());
        Assert.Equal(new Vector2(0f, 0f), body.velocity);
        Engine.Frame();
        Assert.True(movement.enabled);
        send(disabler, "OnTriggerStay2D", make("Water", "Water").AddComponent<Collider2D>());
        Assert.True(disabler.underwater);
    }

    [Fact]
    public void A_leg_break_hurts_and_slows_the_player()
    {
        var player = make("Player", "Player");
        player.AddComponent<Rigidbody2D>();
        var movement = player.AddComponent<playerMovement>();
        var breaker = make("Leg Breaker").AddComponent<legBreaker>();
        breaker.player = player;
        breaker.playerAnim = player.AddComponent<Animator>();
        breaker.redFlash = make("Red Flash");
        breaker.redFlash.SetActive(false);
        var rock = make("Rock", "LegBreak").AddComponent<Collider2D>();
        Engine.Frame();

        send(breaker, "OnTriggerStay2D", rock);
        Assert.True(breaker.redFlash.activeSelf);
        Assert.True(breaker.playerAnim.GetBool("Hurt"));
        Assert.Equal("PlayerHit", ProCamera2DShake.Instance.lastPreset);
        Assert.Equal(1f, breaker.playerAnim.GetFloat("LastMoveX"));
        Assert.Equal(0.1f, movement.dryMoveSpeed);
        Assert.Null(GameObject.Find("Rock"));
    }

    [Fact]
    public void Player_trigger_zones_act_on_the_player()
    {
        var player = make("Player", "Player");
        var body = player.AddComponent<Rigidbody2D>();
        var collider = player.AddComponent<Collider2D>();
        collider.enabled = false;

        var heal = make("Heal").AddComponent<collapseHeal>();
        heal.player = player.AddComponent<Animator>();
        heal.player.SetBool("Hurt", true);
        send(heal, "OnTriggerEnter2D", player);
        Assert.True(heal.player.GetBool("Collapse"));
        Assert.False(heal.player.GetBool("Hurt"));

        send(make("Grav").AddComponent<gravReset>(), "OnTriggerStay2D", player);
        Assert.Equal(0.3f, body.gravityScale);

        var music = make("Music").AddComponent<playMusic>();
        music.endMusic = make("End Music");
        music.endMusic.SetActive(false);
        send(music, "OnTriggerStay2D", player);
        Assert.True(music.endMusic.activeSelf);

        var enabler = make("Enabler").AddComponent<playerColliderEnabler>();
        enabler.player = player;
        send(enabler, "OnTriggerStay2D", player);
        Assert.True(collider.enabled);

        var fix = make("Fix").AddComponent<jellyRockFix>();
        fix.hiddenWater = make("Hidden Water");
        fix.hiddenWater.SetActive(false);
        send(fix, "OnTriggerEnter2D", player);
        Assert.False(fix.hiddenWater.activeSelf);
        send(fix, "OnTriggerEnter2D", make("Jelly Rock", "Interactive").AddComponent<Collider2D>());
        Assert.True(fix.hiddenWater.activeSelf);
    }

    [Fact]
    public void Sound_and_effect_events_play_and_animate()
    {
        var clips = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };
        var chamber = make("Chamber").AddComponent<chamberFull>();
        var source = chamber.gameObject.AddComponent<AudioSource>();
        chamber.floorBreakAnim = make("Floor").AddComponent<Animator>();
        chamber.spark1Anim = make("Spark 1").AddComponent<Animator>();
        chamber.spark2Anim = make("Spark 2").AddComponent<Animator>();
        chamber.audioClips = clips;
        chamber.gameObject.SendMessage("ChamberFull");
        Assert.True(chamber.floorBreakAnim.GetBool("Break"));
        chamber.gameObject.SendMessage("startSparking");
        Assert.True(chamber.spark1Anim.GetBool("Spark") && chamber.spark2Anim.GetBool("Spark"));
        chamber.gameObject.SendMessage("Beep", 1);
        Assert.Equal(1.3f, source.pitch, 4);
        Assert.Same(clips[0], source.clip);
        Assert.True(source.isPlaying);

        var floor = make("Pressure Floor").AddComponent<pressureFloorBreakAudio>();
        var floorSource = floor.gameObject.AddComponent<AudioSource>();
        floor.audioClipLow = clips[0];
        floor.audioClipMed = clips[1];
        floor.audioClipHigh = clips[2];
        floor.audioClipHighest = clips[3];
        var events = new[] { "playAudioLow", "playAudioMed", "playAudioHigh", "playAudioHighest" };
        for (int i = 0; i < events.Length; i++)
        {
            floor.gameObject.SendMessage(events[i]);
            Assert.Same(clips[i], floorSource.clip);
            Assert.True(floorSource.isPlaying);
        }

        var heartbeat = make("Heartbeat Disabler").AddComponent<heartbeatDisabler>();
        heartbeat.heartbeat = make("Heartbeat").AddComponent<AudioSource>();
        heartbeat.heartbeat.volume = 0f;
        heartbeat.gameObject.SendMessage("enableHeartbeat");
        Assert.Equal(1f, heartbeat.heartbeat.volume);
    }

    [Fact]
    public void The_gear_is_taken_with_E_once_the_player_entered_both_zones()
    {
        var zones = gear();
        var player = GameObject.FindGameObjectWithTag("Player");
        var gearZone = zones[0];

        send(zones[0], "OnTriggerEnter2D", player);
        press(KeyCode.E);
        Assert.False(gearZone.GetComponent<Animator>().GetBool("Taken"));

        send(zones[1], "OnTriggerEnter2D", player);
        press(KeyCode.E);
        Assert.True(gearZone.GetComponent<Animator>().GetBool("Taken"));
        Assert.True(gearZone.GetComponent<AudioSource>().isPlaying);
        Assert.True(gearZone.playerAnim.GetBool("addFlippers"));
        Assert.True(gearZone.knobAnim.GetBool("Triggered"));
        Assert.False(gearZone.knobSound.mute);
        Assert.True(gearZone.meterAnim.GetBool("On"));
        Assert.True(gearZone.waterAnim.GetBool("Rise"));
    }

    [Fact]
    public void Tile_map_objects_get_or_add_their_components()
    {
        var go = make("Circle");
        var circle = go.GetOrAddComponent<CircleObject>();
        Assert.IsAssignableFrom<TmxObject>(circle);
        Assert.Same(circle, go.GetOrAddComponent<CircleObject>());
        Assert.Same(circle, go.GetComponent<TmxObject>());
    }
}
