// Plays the engine's part on the stand-in: builds a scene of the scripts, sends mouse events to the
// menu buttons and runs frames through ScrollUV and SmoothFollow, then prints what they did.
using System;
using UnityEngine;

// Sets up two cameras, clicks menu buttons of MENU2, MENU3 and MENU4 with different flags ticked
// and prints each button's colours and the engine statics. It then runs 200 frames with a moving
// target through ScrollUV and SmoothFollow and prints positions and the texture offset.
// Application and QualitySettings are never reset, so each printed line also carries whatever
// earlier clicks left behind.
var camera1 = new GameObject().AddComponent<Camera>();
var camera2 = new GameObject().AddComponent<Camera>();
// camera2 starts disabled, so the options line shows whether that click changed which camera is
// enabled.
camera2.enabled = false;

void Click<T>(string name, Action<T> inspector) where T : MonoBehaviour, new()
{
    var button = new GameObject();
    // The material is taken before the script is added so its colour can still be read after the
    // messages; SendMessage skips the Transform and Renderer, which have no mouse methods.
    var material = button.AddComponent<Renderer>().material;
    // The inspector ticks the button's flags on the new script before any message arrives.
    inspector(button.AddComponent<T>());
    button.SendMessage("OnMouseEnter");
    Console.WriteLine($"{name}: hover colour {material.color}");
    button.SendMessage("OnMouseUp");
    button.SendMessage("OnMouseExit");
    Console.WriteLine($"  colour after exit {material.color}; quit asked {Application.quitRequested}, level loaded {Application.loadedLevel}, " +
        $"quality {QualitySettings.currentLevel}, camera1 enabled {camera1.enabled}, camera2 enabled {camera2.enabled}");
}

Click<MENU2>("MENU2 quit", m => m.isQuitButton = true);
Click<MENU2>("MENU2 quality fantastic", m => m.isQualityButtonFantastic = true);
Click<MENU2>("MENU2 quality fastest", m => m.isQualityButtonFastest = true);
Click<MENU2>("MENU2 new game", m => m.isNewGameButton = true);
// Only the options button is given cameras; the other clicks print the shared camera1 and camera2
// unchanged unless this click altered them.
Click<MENU2>("MENU2 options", m => { m.isOptionsButton = true; m.camera1 = camera1; m.camera2 = camera2; });
Click<MENU2>("MENU2 main menu", m => m.isMainMenuButton = true);
Click<MENU3>("MENU3 new game", m => m.isNewGameButton = true);
Click<MENU4>("MENU4 new game", m => m.isNewGameButton = true);

var quad = new GameObject();
var quadMaterial = quad.AddComponent<Renderer>().material;
quad.AddComponent<ScrollUV>();
var target = new GameObject().transform;
var follow = new GameObject().AddComponent<SmoothFollow>();
follow.target = target;
GameObject[] scene = { quad, target.gameObject, follow.gameObject };

Time.deltaTime = 0.02f;
for (int frame = 1; frame <= 200; frame++)
{
    // Time.time steps by 0.02 and reaches 4.00 s at frame 200, when the target heading is 120
    // degrees.
    Time.time = frame * Time.deltaTime;
    // The target drives forward and turns at 30 degrees a second.
    target.eulerAngles = new Vector3(0, 30 * Time.time, 0);
    target.position = new Vector3(MathF.Sin(Time.time), 0, 4 * Time.time);
    // Every Update in a frame runs before any LateUpdate, so the follower works from the target's
    // position and heading already set for this frame.
    foreach (var gameObject in scene)
        gameObject.SendMessage("Update");
    foreach (var gameObject in scene)
        gameObject.SendMessage("LateUpdate");
    if (frame is 10 or 50 or 200)
        Console.WriteLine($"SmoothFollow at {Time.time:F2} s: target at {target.position} heading {target.eulerAngles.y:F2}; " +
            $"camera at {follow.transform.position} heading {follow.transform.eulerAngles.y:F2}");
}
// Printed at 4.00 s, the same time the tests use, where they expect an offset of (2, 2).
Console.WriteLine($"ScrollUV at {Time.time:F2} s: texture offset {quadMaterial.mainTextureOffset}");
