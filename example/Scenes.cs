/*
 * Builds a level's scene in code by making GameObjects with the needed component types and filling
 * the scripts' public fields, so the scripts find the objects and links they expect once Engine
 * starts calling them. Build picks Menu, Race or Garage by level number and returns the camera
 * that Host turns tapped objects into screen points with. Make is the shared step under every
 * object here, and MainCamera and Link build on it. Each object joins Engine.objects as its
 * constructor runs, so building only adds to the current scene; Host.Load clears that scene first.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each level's scene, built in code as the engine would load it: the objects, names, tags and field
/// links that the scripts find and use, with plain values and no art.
/// </summary>
public static class Scenes
{
    /// <summary>The garage's car sets, named as garage_car_change to garage_car_change5 compare them.</summary>
    public static readonly string[][] CarSets =
    {
        new[] { "fordfocus", "impala", "charger_1973", "golf_4", "peugeot_rcz" },
        new[] { "impreza", "mazdarx8", "pontiac", "honda_s2000", "bmw_e36" },
        new[] { "mith_eclipse", "vw_scirocco", "nissan350z", "mercedes_benz", "mazdarx7" },
        new[] { "corvette", "aston_martin_v8", "bmw", "skyline", "audi_r8" },
        new[] { "porsche_911", "dodge_challenger", "mustang_gt500", "lamborgini", "bugatti" },
    };

    /// <summary>Builds level 0, 2 or 5 (any other is empty) and gives the camera its touch scripts use.</summary>
    public static Camera Build(int level, int carSet) => level switch
    {
        0 => Menu(),
        2 => Race(),
        5 => Garage(carSet),
        _ => null,
    };

    /// <summary>
    /// The GameObject constructor adds the components and registers the object. `at` is a local
    /// position, so under a parent the world position becomes the parent's position plus the
    /// parent's rotation applied to `at`; with a null parent, `at` is the world position.
    /// </summary>
    static GameObject Make(string name, Transform parent, Vector3 at, params Type[] components)
    {
        var made = new GameObject(name, components);
        made.transform.parent = parent;
        made.transform.localPosition = at;
        return made;
    }

    static Camera MainCamera(Vector3 at, params Type[] components)
    {
        // Camera goes first among the extra types, so `made.camera` finds it. The MainCamera tag
        // is what Camera.main looks for.
        var made = Make("camera", null, at, components.Prepend(typeof(Camera)).ToArray());
        made.tag = "MainCamera";
        return made.camera;
    }

    /// <summary>
    /// Sets a public field by its name through reflection, for scripts whose type is chosen at run
    /// time, as in the garage. A field name the type lacks makes GetField give null, and the
    /// SetValue call then throws.
    /// </summary>
    static void Link(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);

    static Camera Menu()
    {
        // The camera keeps the identity rotation, so Host.ScreenPoint reduces to the x and y
        // offset from it. For example, "play" at (0, 1.5, 0) minus the camera at (0, 0, -10) gives
        // the screen point (0, 1.5).
        var camera = MainCamera(new Vector3(0, 0, -10), typeof(camerascript));
        // Each button gets a Collider first, so Physics.Raycast, which only tests the colliders of
        // active objects, can hit it.
        GameObject Button(string name, float y, params Type[] components) =>
            Make(name, null, new Vector3(0, y, 0), components.Prepend(typeof(Collider)).ToArray());
        Button("newgame", 3, typeof(newgame_touch));
        var play = Button("play", 1.5f, typeof(AudioSource), typeof(menu_play_touch)).GetComponent<menu_play_touch>();
        play.cam = camera;
        play.loading = Make("loading", null, new Vector3(0, -6, 0), typeof(RectTransform), typeof(RawImage)).GetComponent<RawImage>();
        // The loading image starts inactive, and play_touch keeps a direct link to it, since
        // GameObject.Find skips inactive objects.
        play.loading.gameObject.SetActive(false);
        Button("garage", 0, typeof(Renderer), typeof(menu_garage_touch));
        Button("continue", -1.5f, typeof(continue_button_clicked));
        Button("quit", -3, typeof(AudioSource), typeof(menu_quit_touch)).GetComponent<menu_quit_touch>().cam = camera;
        Make("settings", null, default, typeof(playersettings));
        Make("lamborg_selektor", null, default, typeof(menu_lamborg_selektor));
        var image = Make("denemem", null, new Vector3(6, 4, 0), typeof(RectTransform), typeof(RawImage), typeof(denemem));
        image.GetComponent<denemem>().rawimage = image.GetComponent<RawImage>();
        image.GetComponent<denemem>().image = new Texture { name = "menu_image" };
        return camera;
    }

    /// <summary>Car set 1 to 5: its garage_car_change, sagagit and car_change_back of that number.</summary>
    static Camera Garage(int carSet)
    {
        // Set 1 uses the unsuffixed script and field names, and the other sets append their
        // number. For example, carSet 3 resolves "garage_car_change3", "sagagit3" and
        // "car_change_back3" from the game's assembly. A carSet outside 1 to 5 has no entry in
        // CarSets.
        string number = carSet == 1 ? "" : carSet.ToString();
        Type Script(string name) => typeof(garage_car_change).Assembly.GetType(name + number);
        var camera = MainCamera(new Vector3(0, 1, -10));
        var garage = Make("garage", null, default, typeof(AudioSource), Script("garage_car_change"), Script("sagagit"));
        var changer = garage.GetComponent(Script("garage_car_change"));
        // The field that holds the changer carries the same suffix, e.g. "garage_car_change2" for
        // set 2.
        Link(garage.GetComponent(Script("sagagit")), "garage_car_change" + number, changer);
        Link(garage.GetComponent(Script("sagagit")), "cam", camera);
        Link(Make("back", null, new Vector3(-6, -4, 0), typeof(RectTransform), Script("car_change_back")).GetComponent(Script("car_change_back")), "garage_car_change" + number, changer);
        // These are tagged colliders on either side of the car. With the camera at (0, 1, -10),
        // sagagit's screen point is (4, 0) and solagit's is (-4, 0).
        Make("sagagit", null, new Vector3(4, 1, 0), typeof(Collider)).tag = "sagagit";
        Make("solagit", null, new Vector3(-4, 1, 0), typeof(Collider)).tag = "solagit";
        var silindir = Make("silindir", null, default, typeof(garage_car_turn));
        Link(changer, "silindir", silindir);
        foreach (var name in CarSets[carSet - 1])
        {
            // Each car hangs under silindir and starts inactive. Its lights child therefore stays
            // inactive in the hierarchy even after the lights are switched on, until the car
            // itself is activated.
            var car = Make(name, silindir.transform, default);
            car.SetActive(false);
            var lights = Make(name + "_lights", car.transform, new Vector3(0, 0.5f, 2));
            lights.SetActive(false);
            // The changer has one field per car name and its "_lights" and "_anim" variants, e.g.
            // fordfocus, fordfocus_lights and fordfocus_anim. A car set whose names lack such
            // fields fails in Link.
            Link(changer, name, car.transform);
            Link(changer, name + "_lights", lights);
            Link(changer, name + "_anim", Make(name + "_anim", car.transform, default, typeof(Animation)));
        }
        var current = Make("current", null, new Vector3(0, 4, 0), typeof(RectTransform), typeof(Text)).GetComponent<Text>();
        current.text = "New Text";
        Link(changer, "current", current);
        Link(changer, "warning", Make("warning", null, new Vector3(0, 3, 0), typeof(RectTransform), typeof(RawImage)).GetComponent<RawImage>());
        Link(changer, "current_control", Make("current_control", null, new Vector3(0, 5, 0), typeof(RectTransform), typeof(Text)).GetComponent<Text>());
        return camera;
    }

    /// <summary>The intro camera, the race HUD with its paddles high above the track, and the computer car.</summary>
    static Camera Race()
    {
        // The camera starts far from the track. Race returns hudCamera instead of this camera, so
        // taps are located through the HUD camera.
        var camera = MainCamera(new Vector3(240, 30, 900), typeof(Animation), typeof(AudioSource), typeof(NoiseAndGrain), typeof(Rigidbody),
            typeof(game_baslangic_script), typeof(camera_shake_effect), typeof(camerascript));
        // With a 4 s clip, isPlaying stays true for 200 frames of 0.02 s after Play.
        camera.animation.length = 4;
        camera.gameObject.GetComponent<NoiseAndGrain>().enabled = false;
        var intro = camera.gameObject.GetComponent<game_baslangic_script>();
        intro.audioCamera = camera.audio;
        intro.canvas2 = Make("canvas2", null, default, typeof(Canvas)).GetComponent<Canvas>();
        // The HUD sits at y 1000, so a ray from hudCamera along +z meets the paddles and not the
        // car or finish near y 0.5.
        var hud = Make("Canvas", null, new Vector3(0, 1000, 10), typeof(Canvas));
        intro.canvas = hud.GetComponent<Canvas>();
        var hudCamera = Make("hudcamera", null, new Vector3(0, 1000, 0), typeof(Camera)).camera;

        GameObject Paddle(string name, float x, float y, params Type[] components)
        {
            // The object's local x is the UI x divided by 100. For sagvites, under the hud at (0,
            // 1000, 10), that gives the world point (3, 1000, 10), which hudCamera at (0, 1000, 0)
            // sees at the screen point (3, 0). anchoredPosition keeps the UI value (300, 46.9)
            // separately.
            var paddle = Make(name, hud.transform, new Vector3(x / 100, 0, 0), components.Prepend(typeof(RawImage)).Prepend(typeof(RectTransform)).ToArray());
            ((RectTransform)paddle.transform).anchoredPosition = new Vector2(x, y);
            return paddle;
        }
        var sagvites = Paddle("sagvites", 300, 46.9f, typeof(Collider), typeof(AudioSource), typeof(shift_gear_menu), typeof(sagvitesray));
        sagvites.tag = "sagvites";
        // The "geri" paddles share a spot with the live ones but have no Collider, so raycasts
        // never hit them.
        Paddle("sagvitesgeri", 300, 46.9f);
        Paddle("solvites", -300, 45.1f, typeof(Collider), typeof(solvites_degistir)).tag = "solvites";
        Paddle("solvitesgeri", -300, 45.1f);
        var button = Make("startengine", hud.transform, new Vector3(0, -3, 0), typeof(RectTransform), typeof(startengine));
        ((RectTransform)button.transform).sizeDelta = new Vector2(160, 40);
        var shift = sagvites.GetComponent<shift_gear_menu>();
        shift.canvas2 = intro.canvas2;
        shift.startshifting = Make("startshifting", null, default);
        shift.startshifting_left = Make("startshifting_left", null, default);
        shift.blowcan = sagvites.audio;
        sagvites.GetComponent<sagvitesray>().shift_gear_menu = shift;
        sagvites.GetComponent<sagvitesray>().cam = hudCamera;

        var car = Make("fordfocus", null, new Vector3(0, 0.5f, 0), typeof(Rigidbody), typeof(Collider), typeof(aicar_animation));
        car.tag = "fordfocus";
        // The box spans ±1 in x, ±0.75 in y and ±2 in z around the car.
        car.collider.size = new Vector3(2, 1.5f, 4);
        WheelCollider Wheel(string name, float x, float z) => Make(name, car.transform, new Vector3(x, -0.3f, z), typeof(WheelCollider)).GetComponent<WheelCollider>();
        var driver = car.GetComponent<aicar_animation>();
        driver.FrontLeftWheel = Wheel("wheel_fl", -0.8f, 1.3f);
        driver.FrontRightWheel = Wheel("wheel_fr", 0.8f, 1.3f);
        driver.RearLeftWheel = Wheel("wheel_rl", -0.8f, -1.3f);
        driver.RearRightWheel = Wheel("wheel_rr", 0.8f, -1.3f);
        driver.GearRatio = new[] { 3.5f, 2.5f, 1.8f, 1.3f, 1f };
        driver.vehicleCenterOfMass = -0.3f;
        driver.waypointContainer = Make("container2", null, default);
        // This makes waypoint0 to waypoint10, eleven in all. x cycles -3, 0, 3 (i = 0 gives (0 -
        // 1) * 3 = -3), and z runs from 30 to 330, all short of the finish.
        for (int i = 0; i <= 10; i++) Make("waypoint" + i, driver.waypointContainer.transform, new Vector3((i % 3 - 1) * 3, 0, 30 * (i + 1)));
        // The finish spans z 359 to 361. The car's box (z ± 2) first overlaps it when the car
        // reaches z 357, and Engine.Step then calls OnTriggerEnter on finishcontroller.
        var finish = Make("finish", null, new Vector3(0, 0.5f, 360), typeof(Collider), typeof(finishcontroller));
        // Only colliders with isTrigger set are gathered as triggers in Engine.Step.
        finish.collider.isTrigger = true;
        finish.collider.size = new Vector3(30, 5, 2);
        return hudCamera;
    }
}
