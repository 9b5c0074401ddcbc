/*
 * Tests the game scripts by building them through the base class helpers, stepping frames with Run
 * and checking positions, facings, active flags and recorded animations or clips. Run advances
 * Math.Round(seconds / 0.1) frames of 0.1 s each, so every timing below counts whole tenths. The
 * base constructor resets prefs, axes and time scale and reloads the test scene before each test.
 * Tests are not run in parallel, so static state such as Input.axes and the scene is never shared
 * between two running tests.
 */
using System;
using System.Linq;
using Pathfinding;
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;
using UnityStandardAssets.SceneUtils;
using Xunit;

public class WorldTests : UnityTest
{
    /// <summary>
    /// Allows 0.01 units of error for float drift and puts the actual vector in the failure
    /// message.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual) { Assert.True(Vector3.Distance(expected, actual) < 0.01f, actual.ToString()); }

    /// <summary>
    /// Turns local +z by the rotation to give the facing direction in world space.
    /// </summary>
    static Vector3 Forward(Component c) { return c.transform.rotation * new Vector3(0, 0, 1); }

    /// <summary>
    /// The player is created first so its transform can be the AIPath target during setup. canMove
    /// and canSearch start false so tests can see the script switch them on, and time_attack of 1
    /// gives a one-second attack cycle.
    /// </summary>
    static this_enemy_animation Enemy(Vector3 player, int health = 100)
    {
        var target = Player(player).transform;
        return Script<this_enemy_animation>(e =>
        {
            e.gameObject.AddComponent<CharacterController>();
            e.gameObject.AddComponent<Animator>();
            var ai = e.gameObject.AddComponent<AIPath>();
            ai.target = target;
            ai.canMove = ai.canSearch = false;
            e.health = health;
            e.time_attack = 1;
        });
    }

    [Fact]
    public void Spawner_sets_frame_rate_and_puts_an_enemy_at_each_hidden_place()
    {
        // Positions are set after the spawner is enabled but before any frame runs, so these
        // checks hold only if spawning waits for the first frame.
        var spawner = Script<spawn_enemies_in_pos>(s => s.hiddenplaces = new[] { Hidden("a"), Hidden("b"), Hidden("c") });
        for (int i = 0; i < 3; i++)
        {
            spawner.hiddenplaces[i].transform.position = new Vector3(i, 0, 5);
            // A 90 degree turn about y moves the facing from +z to +x, which is why each clone
            // must face (1, 0, 0).
            spawner.hiddenplaces[i].transform.Rotate(0, 90, 0);
        }
        Run(0.1f);
        Assert.Equal(60, Application.targetFrameRate);
        // The clones are found by their "(Clone)" suffix and matched to hidden places by index, so
        // scene order must follow spawn order.
        var enemies = Engine.scene.Where(g => g.name.EndsWith("(Clone)")).ToArray();
        Assert.Equal(3, enemies.Length);
        for (int i = 0; i < 3; i++)
        {
            Assert.Matches("^enemy[1-4]\\(Clone\\)$", enemies[i].name);
            Near(spawner.hiddenplaces[i].transform.position, enemies[i].transform.position);
            Near(new Vector3(1, 0, 0), Forward(enemies[i].transform));
        }
    }

    [Fact]
    public void Enemy_wakes_near_the_player_shows_bars_and_key_by_distance_and_walks()
    {
        var enemy = Enemy(new Vector3(0, 0, 100));
        var ai = enemy.GetComponent<IAstarAI>();
        // Two frames with the player 100 units away must leave the enemy still.
        Run(0.2f);
        Assert.False(ai.canMove || enemy.key.activeSelf || enemy.health1.activeSelf);

        var player = GameObject.FindGameObjectWithTag("Player").transform;
        // At 40 units the enemy walks and shows its key without bars, and at 15 units both bars
        // appear, so both distance thresholds sit in between.
        player.position = new Vector3(0, 0, 40);
        Run(0.2f);
        Assert.True(ai.canMove && ai.canSearch && enemy.key.activeSelf);
        Assert.False(enemy.health1.activeSelf || enemy.health2.activeSelf);
        Assert.Contains("Enemywalk", enemy.GetComponent<Animator>().played);

        player.position = new Vector3(0, 0, 15);
        Run(0.1f);
        Assert.True(enemy.health1.activeSelf && enemy.health2.activeSelf);
    }

    [Fact]
    public void Enemy_near_its_goal_idles_facing_the_player_then_attacks_every_time_attack()
    {
        var enemy = Enemy(new Vector3(10, 0, 0));
        var played = enemy.GetComponent<Animator>().played;
        Run(0.1f);
        Assert.Equal(new[] { "enemy_idle" }, played);
        Near(new Vector3(1, 0, 0), Forward(enemy));
        // After 1.3 s in total (1 + 12 frames) one attack has played, and ten more frames make
        // two.
        Run(1.2f);
        Assert.Equal(1, played.Count(p => p == "EnemyAttack1"));
        Run(1);
        Assert.Equal(2, played.Count(p => p == "EnemyAttack1"));
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(100, false)]
    public void Enemy_dies_at_no_health_or_without_its_controller_and_is_gone_10_s_later(int health, bool controller)
    {
        // Both cases must end in death: zero health with the controller on, or full health with
        // the controller off.
        var enemy = Enemy(new Vector3(0, 0, 30), health);
        enemy.GetComponent<CharacterController>().enabled = controller;
        Run(0.2f);
        Assert.False(enemy.GetComponent<IAstarAI>().canMove || enemy.GetComponent<IAstarAI>().canSearch);
        Assert.Contains("die", enemy.GetComponent<Animator>().played);
        // At 9.9 s the enemy still exists and at 10.3 s it is gone, so removal falls between the
        // two.
        Run(9.7f);
        Assert.True(Alive(enemy.gameObject));
        Run(0.4f);
        Assert.False(Alive(enemy.gameObject));
    }

    [Fact]
    public void Enemy_spell_faces_the_player_shows_the_effect_and_plays_its_clip()
    {
        var enemy = Enemy(new Vector3(0, 0, -10));
        enemy.enemysound_attacksource = enemy.gameObject.AddComponent<AudioSource>();
        enemy.enemy_sound_clip = new AudioClip();
        Run(0.1f);
        // Resetting to identity makes it face +z, so the spell must turn it round toward the
        // player at -z.
        enemy.transform.rotation = Quaternion.identity;
        enemy.spell_1_enemy();
        Near(new Vector3(0, 0, -1), Forward(enemy));
        Assert.True(enemy.attackeffect.activeSelf);
        Assert.Equal(new[] { enemy.enemy_sound_clip }, enemy.enemysound_attacksource.played);
    }

    [Theory]
    [InlineData("harrych1_level_2", "21")]
    [InlineData("harrych3_level_8", "321")]
    [InlineData("harrych4_level_11", "4321")]
    public void Spell_button_cycles_the_chapter_spells(string level, string order)
    {
        // Each expected order lists the 1-based button shown after each click, starting from btn1;
        // for example "321" expects btn3, then btn2, then btn1.
        Application.LoadLevel(level);
        var spells = Script<spell_change_image>(s => s.btn1.SetActive(true));
        var buttons = new[] { spells.btn1, spells.btn2, spells.btn3, spells.btn4 };
        foreach (char shown in order)
        {
            spells.btnclick();
            // shown - '1' gives the 0-based index, and comparing with the whole list means exactly
            // one button may be active.
            Assert.Equal(new[] { shown - '1' }, Enumerable.Range(0, 4).Where(i => buttons[i].activeSelf));
        }
    }

    [Fact]
    public void Run_button_speeds_the_character_up_while_held()
    {
        var run = Script<run_chracter_script>();
        var character = run.third.AddComponent<ThirdPersonCharacter>();
        run.OnPointerDown(null);
        Assert.Equal(1.7f, character.m_MoveSpeedMultiplier);
        Assert.Equal(1.7f, character.m_AnimSpeedMultiplier);
        run.OnPointerUp(null);
        Assert.Equal(1f, character.m_MoveSpeedMultiplier);
        Assert.Equal(1f, character.m_AnimSpeedMultiplier);
    }

    [Fact]
    public void Axes_move_the_player_and_the_camera_follows_looking_at_it()
    {
        var player = Player().gameObject;
        player.AddComponent<MovementScript>();
        var camera = Script<AttachCamera>(c => c.target = player.transform);
        // Ten frames at Horizontal 1 and Vertical -0.5 must reach (10, 0, -5), which is 10 units
        // per second for each unit of axis.
        Input.axes["Horizontal"] = 1;
        Input.axes["Vertical"] = -0.5f;
        Run(1);
        Near(new Vector3(10, 0, -5), player.transform.position);
        Run(0.1f);
        Near(player.transform.position + camera.offset, camera.transform.position);
        Near(new Vector3(0, -1, 1).normalized, Forward(camera));
    }

    [Fact]
    public void Rotation_starts_after_a_second_then_turns_6_degrees_every_tenth()
    {
        var rotation = Script<rotationscript>();
        // Measures the turn about the x axis in degrees from where the object's up vector points.
        Func<double> angle = () => { var up = rotation.transform.rotation * Vector3.up; return Math.Atan2(up.z, up.y) * 180 / Math.PI; };
        // Nine frames give no turn. Three more frames give a positive angle, and two frames after
        // that add 12 degrees, which is 6 degrees a frame.
        Run(0.9f);
        Assert.Equal(0, angle(), 3);
        Run(0.3f);
        double first = angle();
        Assert.True(first > 0);
        Run(0.2f);
        Assert.Equal(first + 12, angle(), 3);
    }

    [Fact]
    public void Click_places_the_target_on_the_ground_and_hands_it_on()
    {
        var camera = new GameObject("camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>().transform.position = new Vector3(1, 10, 1);
        var place = Script<PlaceTargetWithMouse>(p => { p.setTargetOn.SetActive(true); p.setTargetOn.AddComponent<AICharacterControl>(); });
        Input.mousePosition = new Vector3(3, 4, 0);
        Run(0.1f);
        // Moving the mouse without a press must leave the target at the origin.
        Near(Vector3.zero, place.transform.position);

        Input.mouseButtonDown = 0;
        Run(0.1f);
        // After the press the target moves to the point the engine hits from the camera at (1, 10,
        // 1), and that target becomes the AICharacterControl's target.
        Near(new Vector3(4, 1.5f, 5), place.transform.position);
        Assert.Same(place.transform, place.setTargetOn.GetComponent<AICharacterControl>().target);
    }
}
