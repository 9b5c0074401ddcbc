/*
 * Checks the menu and settings scripts by calling their button methods and reading panel activity,
 * button interactable flags, the loaded level, PlayerPrefs, the consent flags, the ad count and
 * captured console output. Menu() gets the menu script with its three later chapter buttons passed
 * to Locked first, so tests can see which ones playme opens.
 */
using System;
using System.Linq;
using Heyzap;
using UnityEngine;
using Xunit;

public class MenuTests : UnityTest
{
    static playgmescript Menu()
    {
        return Script<playgmescript>(m => { Locked(m.chapter2); Locked(m.chapter3); Locked(m.chapter4); });
    }

    [Fact]
    public void Start_counts_starts_shows_feedback_on_the_third_and_hands_on_consent()
    {
        // Starting from 2, the first start keeps feedback hidden; the next, counted as the third,
        // shows it and leaves feed_rand at 1.
        PlayerPrefs.SetInt("feed_rand", 2);
        PlayerPrefs.SetString("gdpr", "true");
        var menu = Menu();
        Run(0.1f);
        Assert.False(menu.feedbackpanel.activeSelf);
        Assert.True(which_region.isGdprConsentGiven && HeyzapAds.gdprConsent);

        // Reloading destroys the first menu so a new one runs Start again, this time with consent
        // false.
        Application.LoadLevel("harry_menu");
        PlayerPrefs.SetString("gdpr", "false");
        menu = Menu();
        Run(0.1f);
        Assert.True(menu.feedbackpanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("feed_rand"));
        Assert.False(which_region.isGdprConsentGiven || HeyzapAds.gdprConsent);
    }

    [Fact]
    public void Play_the_first_time_loads_harry1_two_seconds_after_the_loading_panel()
    {
        var menu = Menu();
        menu.playme();
        Assert.True(menu.loading.activeSelf);
        // At 1.8 s the earlier scene, named test, is still loaded; harry1 follows within 0.3 s
        // more.
        Run(1.8f);
        Assert.Equal("test", Application.loadedLevelName);
        Run(0.3f);
        Assert.Equal("harry1", Application.loadedLevelName);
    }

    [Fact]
    public void Play_with_open_panels_unlocks_the_reached_levels_and_chapters()
    {
        PlayerPrefs.SetString("open_panels", "open");
        PlayerPrefs.SetString("level_name", "harrych2_level_4");
        PlayerPrefs.SetInt("repeat_ch2", 1);
        PlayerPrefs.SetString("chap_open", "harrych3_level_7");
        var menu = Menu();
        menu.playme();
        // With this saved progress, the buttons for levels 2 to 5 open and those for 6 and 12 stay
        // shut; character selection replaces the loading panel.
        var levels = new[] { menu.level2, menu.level3, menu.level4, menu.level5, menu.level6, menu.level12 };
        Assert.Equal(new[] { true, true, true, true, false, false }, levels.Select(b => b.interactable));
        Assert.True(menu.characterselection.activeSelf);
        Assert.False(menu.loading.activeSelf);

        // A later level of chapter 1 keeps chapters 2 and 3 open through "openforever".
        PlayerPrefs.SetString("chap_open", "harrych1_level_2");
        menu = Menu();
        menu.playme();
        var chapters = new[] { menu.chapter2, menu.chapter3, menu.chapter4 };
        Assert.Equal(new[] { true, true, false }, chapters.Select(c => c.GetComponent<UnityEngine.UI.Button>().interactable));
    }

    [Fact]
    public void Chapter_buttons_show_level_selection_with_that_chapter_alone()
    {
        var menu = Menu();
        var panels = new[] { menu.level_sel_ch1, menu.level_sel_ch2, menu.level_sel_ch3, menu.level_sel_ch4 };
        var buttons = new Action[] { menu.chp1, menu.chp2, menu.chp3, menu.chp4 };
        for (int i = 0; i < 4; i++)
        {
            // Each button shows level selection with only its own chapter panel on; chp3, for
            // example, leaves just level_sel_ch3 active.
            buttons[i]();
            Assert.True(menu.level_selection.activeSelf);
            Assert.Equal(new[] { i }, Enumerable.Range(0, 4).Where(p => panels[p].activeSelf));
        }
    }

    [Fact]
    public void Back_closes_level_selection_then_character_selection()
    {
        var menu = Menu();
        menu.characterselection.SetActive(true);
        menu.level_selection.SetActive(true);
        // Back closes one layer per press, level selection first, and each of the two presses
        // shows an ad.
        menu.backbtn();
        Assert.False(menu.level_selection.activeSelf);
        Assert.True(menu.characterselection.activeSelf);
        menu.backbtn();
        Assert.False(menu.characterselection.activeSelf);
        Assert.Equal(2, Ads);
    }

    [Fact]
    public void Settings_open_show_ads_permission_in_europe_and_close()
    {
        var menu = Menu();
        var panel = Fill(menu.settings_panel.AddComponent<settings_panel>());
        // The consent child is hidden and the thanks child active, so ads_permission can be seen
        // to swap them.
        Hidden("consent", panel.gdrpanel.transform);
        new GameObject("thanks").transform.parent = panel.gdrpanel.transform;
        PlayerPrefs.SetInt("europe_reg", 1);
        // With europe_reg at 1 the ads-permission button shows; with 0, settings below opens the
        // panel again without it.
        menu.settings();
        Assert.True(panel.ads_perm_btn.activeSelf);
        panel.ads_permission();
        Assert.True(panel.gdrpanel.activeSelf && panel.gdrpanel.transform.GetChild(0).gameObject.activeSelf);
        Assert.False(panel.gdrpanel.transform.GetChild(1).gameObject.activeSelf);
        panel.cross();
        Assert.False(panel.gameObject.activeSelf);

        PlayerPrefs.SetInt("europe_reg", 0);
        menu.settings();
        Assert.True(panel.gameObject.activeSelf);
        Assert.False(panel.ads_perm_btn.activeSelf);
    }

    [Fact]
    public void Store_links_open_and_feedback_closes()
    {
        var menu = Menu();
        menu.moregames();
        menu.feedback();
        // The stub's OpenURL prints the link, which lands in the captured output.
        Assert.Contains("OpenURL: https://play.google.com/store/apps/developer?id=Example+Games", output.ToString());
        Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.example.castle_game", output.ToString());
        menu.feedbackpanel.SetActive(true);
        menu.crossfeed();
        Assert.False(menu.feedbackpanel.activeSelf);
    }

    [Fact]
    public void Exit_shows_chartboost_ad_and_quits_a_second_later()
    {
        var menu = Menu();
        menu.Exit();
        Assert.Contains("Chartboost interstitial ad shown", output.ToString());
        // The quit comes about a second after Exit: not yet at 0.8 s, done by 1.1 s.
        Run(0.8f);
        Assert.DoesNotContain("Application.Quit", output.ToString());
        Run(0.3f);
        Assert.Contains("Application.Quit", output.ToString());
    }
}
