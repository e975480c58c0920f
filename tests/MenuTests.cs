/*
 * Checks the main menu scene: each button taps through to its sound, colour, counter or the "level
 * N loaded" line written to output, and startup scripts set the first-run flag, the camera aspect
 * and the denemem texture. The constructor loads level 0 before every fact, so no test sees
 * another's state.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    /// <summary>
    /// xUnit builds a new instance for each fact, so every test starts from a freshly loaded level
    /// 0.
    /// </summary>
    public MenuTests() { Run("load 0"); }

    [Fact]
    public void New_game_loads_level_1()
    {
        var button = Get<newgame_touch>("newgame");
        Run("tap newgame");
        Assert.Equal(1, button.newgame_button_clicked);
        Assert.Contains("level 1 loaded", output.ToString());
    }

    [Fact]
    public void Play_plays_its_sound_shows_loading_and_loads_level_2()
    {
        var sound = Get<AudioSource>("play");
        var loading = Named("loading");
        Run("tap play");
        Assert.True(sound.isPlaying);
        Assert.True(loading.activeSelf);
        Assert.Contains("level 2 loaded", output.ToString());

        // The second half reloads the menu and calls loadscene directly; one short wait is enough
        // for level 2 to be loaded and fordfocus to exist.
        Run("load 0", "click play menu_play_touch.loadscene", "wait 0.02");
        Assert.Equal(2, Application.loadedLevel);
        Assert.NotNull(Named("fordfocus"));
    }

    [Fact]
    public void Garage_turns_green_and_loads_level_5()
    {
        var look = Get<Renderer>("garage");
        Run("tap garage");
        Assert.Equal(Color.green, look.material.color);
        Assert.Contains("level 5 loaded", output.ToString());
    }

    [Fact]
    public void Continue_loads_level_5()
    {
        Run("tap continue");
        Assert.Contains("level 5 loaded", output.ToString());
    }

    [Fact]
    public void Quit_plays_its_sound_and_quits()
    {
        var sound = Get<AudioSource>("quit");
        // Run returns false for the quit tap, and the output must end with a "quit" line.
        Assert.False(Run("tap quit"));
        Assert.True(sound.isPlaying);
        // Carriage returns are stripped so the check holds with either line ending.
        Assert.EndsWith("quit\n", output.ToString().Replace("\r", ""));
    }

    [Fact]
    public void Player_settings_sets_the_first_run_flag()
    {
        // The flag is cleared first, so the 1 read back must have been written during the waited
        // frame.
        PlayerPrefs.SetInt("birinci", 0);
        Run("wait 0.02");
        Assert.Equal(1, PlayerPrefs.GetInt("birinci"));
    }

    [Fact]
    public void Camera_takes_a_16_by_9_aspect()
    {
        Run("wait 0.02");
        Assert.Equal(16f / 9f, Get<Camera>("camera").aspect);
    }

    [Fact]
    public void Denemem_shows_its_texture_and_a_new_one_the_next_frame()
    {
        var image = Get<RawImage>("denemem");
        Run("wait 0.02");
        Assert.Equal("menu_image", image.texture.name);
        // The texture is changed through a set command and must appear after the next frame.
        Run("set denemem denemem.image sky", "wait 0.02");
        Assert.Equal("sky", image.texture.name);
    }

    [Fact]
    public void A_touch_that_misses_every_button_or_only_ends_on_one_changes_nothing()
    {
        // The tap at 9 9 hits no button; the second touch has only an Ended phase and is run for a
        // single frame.
        Run("tap 9 9");
        Input.touches = new[] { new Touch { position = new Vector2(0, 3), phase = TouchPhase.Ended } };
        Engine.Frame(Host.FrameLength);
        Assert.DoesNotContain("level 1", output.ToString());
        Assert.Equal(0, Get<newgame_touch>("newgame").newgame_button_clicked);
        Assert.Equal(0, Get<menu_play_touch>("play").play_button_clicked);
        Assert.Equal(0, Get<menu_garage_touch>("garage").garage_button_clicked);
        Assert.Equal(0, Get<continue_button_clicked>("continue").az);
        Assert.False(Get<AudioSource>("quit").isPlaying);
    }
}
