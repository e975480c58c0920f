/*
 * Runs the garage scene for each of five car sets and checks which car shows, its animation and
 * lights, the label, and the arrow, back-button and wrap-around behaviour. Open must run first in
 * every test: it stores the set's car names in cars and loads scene 5 with the starting label, and
 * the assertions then index cars and read Label. Each test then advances time with wait commands
 * and presses with taps.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests : SceneTest
{
    /// <summary>
    /// Set numbers are one-based; Open subtracts 1, so set 1 reads Scenes.CarSets[0].
    /// </summary>
    public static TheoryData<int> CarSetNumbers => new TheoryData<int> { 1, 2, 3, 4, 5 };

    string[] cars;

    void Open(int carSet, string label)
    {
        cars = Scenes.CarSets[carSet - 1];
        Run($"load 5 {carSet}", $"set current Text.text {label}");
    }

    string Label => Get<Text>("current").text;

    /// <summary>
    /// activeInHierarchy is used, so a car under an inactive parent counts as hidden.
    /// </summary>
    static bool Shown(string car) => Named(car).activeInHierarchy;

    [Theory]
    [MemberData(nameof(CarSetNumbers))]
    public void Garage_picks_the_labelled_car_lights_it_and_steps_with_the_arrows_and_back_button(int carSet)
    {
        // The second car is the start, so one step right lands on cars[2] and one step left on
        // cars[1] without wrapping.
        Open(carSet, Scenes.CarSets[carSet - 1][1]);
        Run("wait 0.04");
        Assert.True(Shown(cars[1]));
        Assert.True(Get<Animation>(cars[1] + "_anim").isPlaying);
        // The lights are still off at 0.04 s and must be on after another second.
        Assert.False(Shown(cars[1] + "_lights"));
        Run("wait 1");
        Assert.True(Shown(cars[1] + "_lights"));

        Run("tap sagagit");
        Assert.True(Get<AudioSource>("garage").isPlaying);
        Assert.Equal(cars[2], Label);
        Assert.False(Shown(cars[1]));
        Run("wait 1.1", "tap solagit");
        Assert.Equal(cars[1], Label);
        // The back button's object name has the set number appended, except for set 1: set 1 gives
        // car_change_back and set 3 gives car_change_back3.
        Run("wait 1.1", $"click back car_change_back{(carSet == 1 ? "" : carSet)}.change_back_func");
        Assert.Equal(cars[0], Label);
        Assert.True(Get<Animation>(cars[0] + "_anim").isPlaying);
        Run("wait 1.1");
        Assert.True(Shown(cars[0] + "_lights"));

        var turntable = Named("silindir").transform;
        var before = turntable.rotation;
        Run("wait 1");
        // After one second the turntable has turned 40 degrees about y; only the y and w
        // components are compared, to three places.
        var turned = before * Quaternion.Euler(0, 40, 0);
        Assert.Equal(turned.y, turntable.rotation.y, 3);
        Assert.Equal(turned.w, turntable.rotation.w, 3);
    }

    [Theory]
    [MemberData(nameof(CarSetNumbers))]
    public void Garage_wraps_both_ways_and_ignores_taps_while_changing(int carSet)
    {
        // The start is the fifth car, so one step right must wrap to cars[0].
        Open(carSet, Scenes.CarSets[carSet - 1][4]);
        Run("wait 1.1", "tap sagagit");
        Assert.Equal(cars[0], Label);
        // Both taps come within the 1.1 s change, so neither may move the label.
        Run("tap sagagit", "tap solagit");
        Assert.Equal(cars[0], Label);
        Run("wait 1.1", "tap solagit");
        Assert.Equal(cars[4], Label);
    }

    [Theory]
    [MemberData(nameof(CarSetNumbers))]
    public void Garage_falls_back_to_the_first_car_on_an_unknown_name_and_shows_none_on_New_Text(int carSet)
    {
        // An unknown name falls back to the first car, and that car's lights come on.
        Open(carSet, "nothing");
        Run("wait 1.1");
        Assert.Equal(cars[0], Label);
        Assert.True(Shown(cars[0] + "_lights"));

        Open(carSet, "New Text");
        Run("wait 1.1");
        Assert.Equal("New Text", Label);
        // With "New Text" the label is kept and no car of the set is active.
        Assert.DoesNotContain(cars, Shown);
    }
}
