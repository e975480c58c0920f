/*
 * Checks the race scene, level 2, loaded before every fact: the camera intro and countdown, camera
 * shake, the computer car's waypoint driving, gear changes and finish, and the HUD's gear paddles
 * and start-engine button. Wait times add up from the load, so each assertion depends on the total
 * time elapsed before it. Most checks read public fields of the scene scripts, such as GameStart,
 * currentWaypoint, CurrentGear, vites_ileri and changing.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : SceneTest
{
    public RaceTests() { Run("load 2"); }

    /// <summary>
    /// GameStart and readytogo are fields of the script on the camera object.
    /// </summary>
    game_baslangic_script Intro => Get<game_baslangic_script>("camera");

    /// <summary>
    /// Paddle images are compared by their anchored y position.
    /// </summary>
    static float RestY(string paddle) => Get<RawImage>(paddle).rectTransform.anchoredPosition.y;

    /// <summary>The intro (4 s) and the countdown (3 s) are over: the HUD shows.</summary>
    void StartRace() => Run("wait 7.2");

    [Fact]
    public void Intro_ends_in_the_start_pose_and_the_countdown_starts_the_race()
    {
        // The camera animation still plays at 3.9 s; by 4.1 s the intro has ended in the start
        // pose with noise and grain enabled.
        Run("wait 3.9");
        Assert.True(Get<Animation>("camera").isPlaying);
        Run("wait 0.2");
        var camera = Named("camera");
        Assert.True(camera.GetComponent<NoiseAndGrain>().enabled);
        Assert.Equal(new Vector3(237.1f, 4.57f, 936.83f), camera.transform.position);
        Assert.Equal(Quaternion.Euler(20.68f, 90f, 0), camera.transform.rotation);
        Assert.Equal(340f, camera.camera.far);
        // By 4.44 s the grain is off, but GameStart stays 0 until the countdown ends at about 7.24
        // s.
        Run("wait 0.34");
        Assert.False(camera.GetComponent<NoiseAndGrain>().enabled);
        Assert.Equal(0, Intro.GameStart);
        Run("wait 2.8");
        Assert.Equal(1, Intro.GameStart);
        Assert.Equal(1, Intro.readytogo);
        Assert.True(Named("Canvas").activeSelf);
        Assert.False(Named("canvas2").activeSelf);
    }

    [Fact]
    public void Audiocontrol_plays_then_stops_the_camera_sound()
    {
        var sound = Get<AudioSource>("camera");
        // audiocontrol toggles: the first call starts the sound and the second stops it.
        Run("wait 0.02", "click camera game_baslangic_script.audiocontrol");
        Assert.True(sound.isPlaying);
        Run("click camera game_baslangic_script.audiocontrol");
        Assert.False(sound.isPlaying);
    }

    [Fact]
    public void Camera_shakes_around_its_rest_offsets_only_above_speed_20_after_the_start()
    {
        var camera = Named("camera").transform;
        // A speed of 30 before the start leaves y at exactly 4.57, so there is no shake until the
        // race starts.
        Run("set camera Rigidbody.velocity 0 0 30", "wait 4.1");
        Assert.Equal(4.57f, camera.position.y);
        // A speed of 15, below 20, keeps the camera at its rest offsets after the start; switching
        // to 30 then moves x within shakeAmount of rest.
        Run("set camera Rigidbody.velocity 0 0 15");
        StartRace();
        Assert.Equal(1, Intro.GameStart);
        Assert.Equal(new Vector2(237.1f, 4.57f), new Vector2(camera.localPosition.x, camera.localPosition.y));
        Run("set camera Rigidbody.velocity 0 0 30", "wait 0.1");
        var shake = Get<camera_shake_effect>("camera").shakeAmount;
        Assert.True(shake > 0);
        Assert.NotEqual(237.1f, camera.localPosition.x);
        Assert.InRange(camera.localPosition.x, 237.1f - shake, 237.1f + shake);
        Assert.InRange(camera.localPosition.y, 4.57f - shake, 4.57f + shake);
    }

    [Fact]
    public void Computer_car_drives_to_the_waypoints_in_turn()
    {
        var driver = Get<aicar_animation>("fordfocus");
        // At 0.5 s only the front wheel drives, steering to the negative side toward waypoint 0.
        Run("wait 0.5");
        Assert.Equal(0, driver.currentWaypoint);
        Assert.True(driver.FrontLeftWheel.motorTorque > 0);
        Assert.Equal(0, driver.RearLeftWheel.motorTorque);
        Assert.True(driver.FrontLeftWheel.steerAngle < 0);
        // At 1.7 s the car targets waypoint 1 with the wheels straight; at 8.4 s it is back on
        // waypoint 0 and the steer angle has not become NaN.
        Run("wait 1.2");
        Assert.Equal(1, driver.currentWaypoint);
        Assert.True(Named("fordfocus").transform.position.z > 30 * 1 - 20);
        Assert.Equal(0f, driver.FrontLeftWheel.steerAngle);
        Run("wait 6.7");
        Assert.Equal(0, driver.currentWaypoint);
        Assert.False(float.IsNaN(driver.FrontLeftWheel.steerAngle));
    }

    [Fact]
    public void Finish_stops_the_computer_car_once()
    {
        var log = new StringWriter();
        var error = Console.Error;
        // Console.Error is captured to find the "finish" message and restored in finally, so a
        // throwing Run cannot leave it redirected for later tests.
        Console.SetError(log);
        try { Run("wait 9"); }
        finally { Console.SetError(error); }
        Assert.Contains("finish", log.ToString());
        Assert.False(Get<aicar_animation>("fordfocus").enabled);
        // The finish collider is disabled, so the car can trigger the finish only once.
        Assert.False(Named("finish").collider.enabled);
    }

    [Fact]
    public void Right_paddle_blows_off_shifts_up_and_comes_back_to_rest()
    {
        StartRace();
        Run("tap sagvites");
        // Both paddles report to the shift_gear_menu on sagvites, which holds the sound and both
        // gear counters.
        var shift = Get<shift_gear_menu>("sagvites");
        Assert.True(shift.blowcan.isPlaying);
        Assert.Equal(1, shift.vites_ileri);
        // After the right tap, sagvites is back at 46.9 and sagvitesgeri is at -100.
        Assert.Equal(46.9f, RestY("sagvites"));
        Assert.Equal(-100f, RestY("sagvitesgeri"));
    }

    [Fact]
    public void Left_paddle_shows_the_pressed_image_plays_and_shifts_down()
    {
        StartRace();
        Run("tap solvites");
        var shift = Get<shift_gear_menu>("sagvites");
        Assert.True(shift.blowcan.isPlaying);
        Assert.Equal(1, shift.vites_geri);
        // After the left tap, solvites is at -100 and solvitesgeri at 45.1, the reverse of the
        // resting layout checked in the other left-paddle test.
        Assert.Equal(-100f, RestY("solvites"));
        Assert.Equal(45.1f, RestY("solvitesgeri"));
    }

    [Fact]
    public void Start_engine_resizes_its_button_to_50_by_50()
    {
        Run("click startengine startengine.startengineclick");
        Assert.Equal(new Vector2(50, 50), ((RectTransform)Named("startengine").transform).sizeDelta);
    }

    [Fact]
    public void Computer_car_shifts_up_and_down_from_wheel_rpm_and_cuts_torque_from_waypoint_10()
    {
        var driver = Get<aicar_animation>("fordfocus");
        // The car is in gear 1 at 4 s, and a speed of 12 drops it to gear 0 within 0.04 s.
        Run("wait 4");
        Assert.Equal(1, driver.CurrentGear);
        Run("set fordfocus Rigidbody.velocity 0 0 12", "wait 0.04");
        Assert.Equal(0, driver.CurrentGear);

        // Torque is still applied at waypoint 9 and is cut to zero from waypoint 10.
        Run("set fordfocus aicar_animation.currentWaypoint 9", "wait 0.02");
        var kept = driver.FrontLeftWheel.motorTorque;
        Assert.True(kept > 0);
        Run("set fordfocus aicar_animation.currentWaypoint 10", "wait 0.02");
        Assert.Equal(0, driver.FrontLeftWheel.motorTorque);
    }

    [Fact]
    public void Right_paddle_works_once_and_only_once_the_HUD_shows()
    {
        var shift = Get<shift_gear_menu>("sagvites");
        // A tap at 4.2 s, before the HUD shows, is ignored.
        Run("wait 4.2", "tap sagvites");
        Assert.Equal(0, shift.vites_ileri);
        StartRace();
        Run("tap sagvites");
        // The sound is stopped by hand so that a second tap would show up as playing again; it
        // must not, and the ray counter stays 0.
        shift.blowcan.Stop();
        Run("tap sagvites");
        Assert.False(shift.blowcan.isPlaying);
        Assert.Equal(0, Get<sagvitesray>("sagvites").count);
    }

    [Fact]
    public void Left_paddle_holds_the_pressed_image_for_0_2_s_after_the_frame_and_ignores_presses_meanwhile()
    {
        StartRace();
        var shift = Get<shift_gear_menu>("sagvites");
        // 0.2 s after the click the pressed image still shows, and a second click in that window
        // plays no sound.
        Run("click solvites solvites_degistir.trigger_change_left", "wait 0.2");
        Assert.Equal(-100f, RestY("solvites"));
        shift.blowcan.Stop();
        Run("click solvites solvites_degistir.trigger_change_left");
        Assert.False(shift.blowcan.isPlaying);
        // After another 0.04 s solvites is back at rest and changing is 0.
        Run("wait 0.04");
        Assert.Equal(45.1f, RestY("solvites"));
        Assert.Equal(-100f, RestY("solvitesgeri"));
        Assert.Equal(0, shift.changing);
    }

    [Fact]
    public void Start_engine_acts_only_the_first_time()
    {
        var button = (RectTransform)Named("startengine").transform;
        Run("click startengine startengine.startengineclick");
        // The button is resized by hand; the second click must leave 160 by 40 untouched.
        button.sizeDelta = new Vector2(160, 40);
        Run("click startengine startengine.startengineclick");
        Assert.Equal(new Vector2(160, 40), button.sizeDelta);
    }
}
