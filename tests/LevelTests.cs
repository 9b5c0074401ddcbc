/*
 * Drives the level scripts one at a time through the stub engine and checks what they leave
 * behind: active panels, Time.timeScale, the loaded level, saved PlayerPrefs and the ad count. A
 * test loads the scene name the script reacts to, gets the script from Script<T>, whose callback
 * can arrange its objects, then calls its button methods and advances time with Run. Delays are
 * pinned by running to just before and just after them, and a reload shows as the old script's
 * object no longer being alive, since LoadLevel destroys the scene.
 */
using UnityEngine;
using Xunit;

public class LevelTests : UnityTest
{
    [Fact]
    public void Pause_shows_panel_and_ad_stops_time_after_two_seconds_and_resume_restarts_it()
    {
        Application.LoadLevel("harrych1_level_2");
        // A value other than 1 shows that starting the level resets timeScale; the start also
        // saves the level name under chap_open.
        Time.timeScale = 0.5f;
        var pause = Script<pausescript>();
        Run(0.2f);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("harrych1_level_2", PlayerPrefs.GetString("chap_open"));

        pause.pause();
        Assert.True(pause.pausepanel.activeSelf);
        Assert.Equal(1, Ads);
        // Pausing stops time only after two seconds, so 2.1 s of frames at full speed reach the
        // stop.
        Run(2.1f);
        Assert.Equal(0, Time.timeScale);
        pause.Resume();
        Assert.Equal(1, Time.timeScale);
        Assert.False(pause.pausepanel.activeSelf);

        // Resumed before the two seconds: time keeps going.
        pause.pause();
        pause.Resume();
        Run(2.1f);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Restart_reloads_the_level_and_main_menu_opens_panels_from_harry2_only()
    {
        Application.LoadLevel("harrych1_level_3");
        // LoadLevel numbers scenes by first load, so reloading the same name gives back this
        // index.
        int level = Application.loadedLevel;
        var pause = Script<pausescript>();
        pause.Restart();
        Assert.False(Alive(pause.gameObject));
        Assert.Equal(level, Application.loadedLevel);
        Assert.Equal(1, Ads);

        // A fresh script is needed after each load; main menu sets open_panels to "open" only when
        // leaving harry2.
        Script<pausescript>().mainmenu();
        Assert.Equal("harry_menu", Application.loadedLevelName);
        Assert.Equal("", PlayerPrefs.GetString("open_panels"));
        Application.LoadLevel("harry2");
        Script<pausescript>().mainmenu();
        Assert.Equal("harry_menu", Application.loadedLevelName);
        Assert.Equal("open", PlayerPrefs.GetString("open_panels"));
    }

    [Fact]
    public void Prank_restart_reloads_twice_per_chapter()
    {
        Application.LoadLevel("harrych2_level_5");
        // Each pair is the counter expected after a press and whether it reloaded: the first two
        // presses in chapter 2 save 1 and 2 and reload, and the third keeps 2 and stays.
        foreach (var (key, reloaded) in new[] { ("1", true), ("2", true), ("2", false) })
        {
            var pause = Script<pausescript>();
            pause.next_prank_restart();
            Assert.Equal(key, PlayerPrefs.GetString("rem_ch2"));
            Assert.Equal(reloaded, !Alive(pause.gameObject));
        }
        Assert.Equal(3, Ads);
        // Chapters 3 and 4 keep their own counters, so the first press in each saves 1 and
        // reloads.
        foreach (var chapter in new[] { "3", "4" })
        {
            Application.LoadLevel("harrych" + chapter + "_level_8");
            var later = Script<pausescript>();
            later.next_prank_restart();
            Assert.False(Alive(later.gameObject));
            Assert.Equal("1", PlayerPrefs.GetString("rem_ch" + chapter));
        }
    }

    [Fact]
    public void Next_level_replays_a_chapter_level_twice_then_moves_on()
    {
        Application.LoadLevel("harrych2_level_4");
        // Presses 1 and 2 replay level 4 and count repeat_ch2 up to 2; press 3 loads level 5 and
        // leaves the count at 2. Chapter 2 saves no level_name, unlike chapter 1 below.
        for (int repeat = 1; repeat <= 3; repeat++)
        {
            Script<nextlevel_script>(n => n.level_name = "harrych2_level_5").nextlevel();
            Assert.Equal(repeat < 3 ? "harrych2_level_4" : "harrych2_level_5", Application.loadedLevelName);
            Assert.Equal(repeat < 3 ? repeat : 2, PlayerPrefs.GetInt("repeat_ch2"));
        }
        Assert.Equal("", PlayerPrefs.GetString("level_name"));

        Application.LoadLevel("harrych1_level_1");
        Script<nextlevel_script>(n => n.level_name = "harrych1_level_2").nextlevel();
        Assert.Equal("harrych1_level_2", Application.loadedLevelName);
        Assert.Equal("harrych1_level_2", PlayerPrefs.GetString("level_name"));
        Assert.Equal(4, Ads);
    }

    [Fact]
    public void Next_hides_panels_raises_anyone_over_the_value_read_on_enable_and_loads_mainmenu()
    {
        PlayerPrefs.SetInt("anyone", 2);
        var next = Script<next_level_script>(n => n.you_wonpanel.SetActive(true));
        // Changed after enable: the result 3 is 2 + 1, so next uses the value read then, not the
        // current 7.
        PlayerPrefs.SetInt("anyone", 7);
        next.next();
        Assert.False(next.you_wonpanel.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("anyone"));
        Assert.Equal("mainmenu", Application.loadedLevelName);
    }

    [Fact]
    public void Judge_shows_how_many_to_find_for_two_seconds()
    {
        PlayerPrefs.SetInt("anyone", 3);
        // The text's parent starts hidden, so the panel being active afterwards shows the judge
        // turned it on.
        var judge = Script<judgeplayers>(j => j.players.transform.parent = Hidden("panel").transform);
        var panel = judge.players.transform.parent.gameObject;
        Assert.True(panel.activeSelf);
        Assert.Equal("Find atleast 3 hidden player.", judge.players.text);
        Run(2.1f);
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void Key_taken_by_the_player_destroys_an_enemy_and_shows_won_panel_two_seconds_later()
    {
        Application.LoadLevel("harrych1_level_2");
        var enemy = new GameObject("enemy") { tag = "enemy" };
        var key = Script<key_trigger>();
        // An enemy's collider changes nothing; only the player's, below, destroys the enemy at
        // once and shows the panel between 1.8 and 2.1 s later.
        key.gameObject.SendMessage("OnTriggerEnter", enemy.AddComponent<CharacterController>());
        Run(2.1f);
        Assert.True(Alive(enemy));
        Assert.False(key.wonpanel.activeSelf);

        key.gameObject.SendMessage("OnTriggerEnter", Player());
        Assert.False(Alive(enemy));
        Run(1.8f);
        Assert.False(key.wonpanel.activeSelf);
        Run(0.3f);
        Assert.True(key.wonpanel.activeSelf);
        Assert.Equal("harrych1_level_2", PlayerPrefs.GetString("level_wise_chp"));
        Assert.Equal(1, Ads);
    }

    [Theory]
    [InlineData("harrych1_level_3", false)]
    [InlineData("harrych3_level_9", true)]
    public void Key_in_special_levels_shows_the_second_child_of_its_panel(string level, bool final)
    {
        Application.LoadLevel(level);
        var key = Script<key_trigger>();
        var panel = final ? key.wonpanel2 : key.wonpanel;
        // The first child is active and the second hidden, so the assertions show the key swaps
        // them.
        new GameObject("first").transform.parent = panel.transform;
        Hidden("second", panel.transform);
        key.gameObject.SendMessage("OnTriggerEnter", Player());
        Run(2.1f);
        Assert.True(panel.activeSelf && panel.transform.GetChild(1).gameObject.activeSelf);
        Assert.False(panel.transform.GetChild(0).gameObject.activeSelf);
        Assert.Equal(!final, key.wonpanel.activeSelf);
    }

    [Fact]
    public void Trigger_fades_hides_its_parent_shows_wand_then_won_panel()
    {
        var trigger = Script<trigger_player>(t => t.transform.parent = new GameObject("parent").transform);
        var parent = trigger.transform.parent.gameObject;
        trigger.gameObject.SendMessage("OnTriggerEnter", Player());
        Assert.True(trigger.fadeoutpanel.activeSelf);
        // Timed from the trigger: at 1.5 s the parent is hidden and the wand shown, at 3.5 s both
        // panels are off, and at 5.5 s the won panel is on.
        Run(1.5f);
        Assert.False(parent.activeSelf);
        Assert.True(trigger.playerwand.activeSelf && trigger.fadeoutpanel.activeSelf);
        Run(2);
        Assert.False(trigger.fadeoutpanel.activeSelf || trigger.youwon_panel.activeSelf);
        Run(2);
        Assert.True(trigger.youwon_panel.activeSelf);
    }

    [Fact]
    public void Fade_panel_hides_four_seconds_after_the_level_starts()
    {
        var start = Script<when_game_starts>(w => w.fadeoutpanel.SetActive(true));
        // Runs to 3.8 s and then to 4.3 s, pinning the four-second delay between them.
        Run(3.8f);
        Assert.True(start.fadeoutpanel.activeSelf);
        Run(0.5f);
        Assert.False(start.fadeoutpanel.activeSelf);
    }

    [Fact]
    public void Lose_panel_shows_two_seconds_after_the_player_is_destroyed()
    {
        var judge = Script<playerdestroyjudge>();
        Run(3);
        Assert.False(judge.losepanel.activeSelf);
        // Destroyed at 3 s; the panel must still be hidden 1.9 s later and shown by 2.2 s.
        Object.Destroy(judge.player);
        Run(1.9f);
        Assert.False(judge.losepanel.activeSelf);
        Run(0.3f);
        Assert.True(judge.losepanel.activeSelf);
    }

    [Fact]
    public void Timer_counts_down_from_300_and_below_zero_stops_time_and_shows_lose_panel()
    {
        var clock = Script<timer>();
        Run(1);
        Assert.Equal("299 sec", clock.text.text);
        Assert.False(clock.youlosepanel.activeSelf);
        // timeLeft is static, so it is set on the type; one 0.1 s frame takes it below zero.
        timer.timeLeft = 0.05f;
        Run(0.1f);
        Assert.Equal(0, Time.timeScale);
        Assert.True(clock.youlosepanel.activeSelf);
    }
}
